using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.io.power;
using CharacterManagementData.io.talent;

namespace CharacterManagementData.logic.elite.choiceResult;

/// <summary>
/// Gives the resolver of elite advance choices for a character being created.
/// </summary>
public interface IEliteAdvanceCreationChoiceResolverFactory<TraitDto>
    : IEliteAdvanceChoiceResolverFactory<
        ExtendedCharacterAptitude,
        ExtendedCharacterCharacteristic,
        ExtendedCharacterSkill,
        ExtendedCharacterTalent,
        TraitDto,
        ExtendedCharacterPower,
        CreatedCharacter<TraitDto>,
        ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent>,
        ICharacterPowerSource<StandalonePower, ExtendedCharacterPower>,
        IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill,
            ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower>>
    where TraitDto : ExtendedCharacterTrait
{
}
