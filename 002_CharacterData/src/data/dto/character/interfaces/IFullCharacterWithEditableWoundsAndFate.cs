using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character.interfaces;

// The editable character with names whose wounds and fate can be edited too. The editable character fixes the creation step,
// elite advance and disorder types (CreationStep, EliteAdvanceData, Disorder); naming them here again through
// IReadOnlyCharacterWithNames<...> would let two IReadOnlyCharacter<...> bases unify (CS0695), so those three only stand in the name.
public interface IFullCharacterWithEditableWoundsAndFate<out TalentSetDto, out CreationStepDto, out AptitudeDto, out CharacteristicDto, SkillDto, TalentDto, out TraitDto, out EliteAdvanceDto, out PowerDto, out MutationDto, out MalignancyDto, out DisorderDto>
    : IEditableCharacterWithNames<TalentSetDto, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, MutationDto, MalignancyDto>,
    ICharacterWithEditableWoundsAndFate
    where TalentSetDto : ITalentSet
    where CreationStepDto : ICreationStep
    where AptitudeDto : ICharacterAptitudeWithName
    where CharacteristicDto : ICharacterCharacteristic, IReadOnlyCharacterCharacteristicWithName
    where SkillDto : ICharacterSkill, IReadOnlyCharacterSkillWithName
    where TalentDto : ICharacterTalent, IReadOnlyCharacterTalentWithName
    where TraitDto : ICharacterTrait, IReadOnlyCharacterTraitWithName
    where EliteAdvanceDto : IEliteAdvanceData
    where PowerDto : ICharacterPower, IReadOnlyCharacterPowerWithName
    where MutationDto : ICharacterMutationWithName
    where MalignancyDto : ICharacterMalignancyWithName
    where DisorderDto : IDisorder
{
}
