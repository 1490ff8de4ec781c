using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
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

// The readable character with names whose wounds, fate, corruption, insanity, notes and XP can be edited.
// It does not extend IEditableCharacter: that one fixes the creation step, elite advance and disorder types,
// which would let two IReadOnlyCharacter<...> bases unify (CS0695); the character class implements both.
public interface IFullCharacterWithEditableWoundsAndFate<out TalentSetDto, out CreationStepDto, out AptitudeDto, out CharacteristicDto, out SkillDto, out TalentDto, out TraitDto, out EliteAdvanceDto, out PowerDto, out MutationDto, out MalignancyDto, out DisorderDto>
    : IReadOnlyCharacterWithNames<TalentSetDto, CreationStepDto, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, EliteAdvanceDto, PowerDto, MutationDto, MalignancyDto, DisorderDto>,
    ICharacterWithEditableWoundsAndFate,
    ICharacterWithEditableCorruption,
    ICharacterWithEditableInsanity,
    ICharacterWithEditableNotes,
    ICharacterWithEditableXp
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
