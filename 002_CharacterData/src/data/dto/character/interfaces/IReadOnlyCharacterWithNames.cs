/*
 * Builds the full read-only character view in which aptitudes, characteristics, skills, talents,
 * traits and powers carry names. It does this by joining the generic read-only character with the
 * named read-only sub-views and the wounds-and-fate data. It declares no members; everything comes
 * from the interfaces it extends. All twelve type parameters are covariant, so a view over more
 * derived DTOs can be used where this one is expected.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.power;
using CharacterData.data.dto.character.interfaces.skill;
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

/// <summary>
/// Mutation and malignancy DTOs must carry names but are passed only to IReadOnlyCharacter, since
/// no named mutation or malignancy view is joined here. The creation step, elite advance and
/// disorder types keep their plain constraints.
/// </summary>
public interface IReadOnlyCharacterWithNames<out TalentSetDto, out CreationStepDto, out AptitudeDto, out CharacteristicDto, out SkillDto, out TalentDto, out TraitDto, out EliteAdvanceDto, out PowerDto, out MutationDto, out MalignancyDto, out DisorderDto>
    : IReadOnlyCharacter<TalentSetDto, CreationStepDto, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, EliteAdvanceDto, PowerDto, MutationDto, MalignancyDto, DisorderDto>,
    ICharacterWithNamesAndReadableAptitudes<AptitudeDto>,
    ICharacterWithNamesAndReadableCharacteristics<CharacteristicDto>,
    ICharacterWithNamesAndReadableSkills<SkillDto>,
    IReadOnlyCharacterWithNamesTalentsAndTraits<CharacteristicDto, TalentDto, TraitDto>,
    ICharacterWithNamesAndReadablePowers<PowerDto>,
    IReadOnlyCharacterWithWoundsAndFate
    where TalentSetDto : ITalentSet
    where CreationStepDto : ICreationStep
    where AptitudeDto : ICharacterAptitudeWithName
    where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName
    where SkillDto : IReadOnlyCharacterSkillWithName
    where TalentDto : IReadOnlyCharacterTalentWithName
    where TraitDto : IReadOnlyCharacterTraitWithName
    where EliteAdvanceDto : IEliteAdvanceData
    where PowerDto : IReadOnlyCharacterPowerWithName
    where MutationDto : ICharacterMutationWithName
    where MalignancyDto : ICharacterMalignancyWithName
    where DisorderDto : IDisorder
{
}
