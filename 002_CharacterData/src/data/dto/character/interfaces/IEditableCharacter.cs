/*
 * Editable character contract. It fixes the read-only character's creation step, elite advance and
 * disorder parameters to concrete classes, and adds settable corruption, insanity, notes and XP
 * along with editable skills and talents. SkillDto and TalentDto are declared without out, so
 * unlike the other parameters they are not covariant.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character.interfaces;

public interface IEditableCharacter<out TalentSetDto, out AptitudeDto, out CharacteristicDto, SkillDto, TalentDto, out TraitDto, out PowerDto, out MutationDto, out MalignancyDto>
	: IReadOnlyCharacter<TalentSetDto, creationStep.CreationStep, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, EliteAdvanceData, PowerDto, MutationDto, MalignancyDto, Disorder>,
	ICharacterWithEditableCorruption,
	ICharacterWithEditableInsanity,
	ICharacterWithEditableNotes,
	ICharacterWithEditableXp,
	skill.ICharacterWithEditableSkills<SkillDto>,
	talent.ICharacterWithEditableTalents<TalentDto>
		where TalentSetDto : ITalentSet
		where AptitudeDto : ICharacterAptitude
		where CharacteristicDto : ICharacterCharacteristic
		where SkillDto : ICharacterSkill
		where TalentDto : ICharacterTalent
		where TraitDto : ICharacterTrait
		where PowerDto : dto.power.ICharacterPower
		where MutationDto : dto.mutation.ICharacterMutation
		where MalignancyDto : dto.malignancy.ICharacterMalignancy {
	/// <summary>
	/// Hides the read-only XpThresholds with a settable one. BackupXp repeats the
	/// ICharacterWithEditableXp member, and a single public property satisfies both.
	/// </summary>
	int XpThresholds { get; set; }
	int? BackupXp { get; set; }
	void SetAllMinimalValuesEqualToCurrentValues();
}
