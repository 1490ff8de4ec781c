/*
 * Joins the editable character contract with the named read-only view and the named editable skill
 * and talent views, and declares no members itself. The creation step, elite advance and disorder
 * types of the read-only view are fixed to CreationStep, EliteAdvanceData and Disorder rather than
 * taken as parameters. SkillDto and TalentDto are the only invariant parameters, because the
 * editable skill and talent interfaces they are passed to are invariant; every other parameter is
 * out. The characteristic, skill, talent, trait and power DTOs must each meet both an editable
 * interface and a named read-only one.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character.interfaces;

public interface IEditableCharacterWithNames<out TalentSetDto, out AptitudeDto, out CharacteristicDto, SkillDto, TalentDto, out TraitDto, out PowerDto, out MutationDto, out MalignancyDto>
    : IEditableCharacter<TalentSetDto, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, MutationDto, MalignancyDto>,
    IReadOnlyCharacterWithNames<TalentSetDto, creationStep.CreationStep, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, EliteAdvanceData, PowerDto, MutationDto, MalignancyDto, Disorder>,
    IEditableCharacterWithNamesAndSkills<SkillDto>,
    IEditableCharacterWithNamesAndTalents<TalentDto>
    where TalentSetDto : ITalentSet
    where AptitudeDto : ICharacterAptitudeWithName
    where CharacteristicDto : ICharacterCharacteristic, IReadOnlyCharacterCharacteristicWithName
    where SkillDto : ICharacterSkill, IReadOnlyCharacterSkillWithName
    where TalentDto : ICharacterTalent, IReadOnlyCharacterTalentWithName
    where TraitDto : ICharacterTrait, IReadOnlyCharacterTraitWithName
    where PowerDto : ICharacterPower, IReadOnlyCharacterPowerWithName
    where MutationDto : ICharacterMutationWithName
    where MalignancyDto : ICharacterMalignancyWithName
{
}
