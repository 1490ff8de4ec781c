/*
 * Groups what is needed to manage one editable character: the character, its creation type, the
 * malignancy, mutation, power and talent sources, and the requirement data. The type parameters
 * fix the character's aptitude, characteristic, skill, talent, trait and power DTOs. The talent
 * and power sources must yield those same talent and power DTOs, so every member works on one set
 * of types. CharacterDto and both source types are covariant.
 */
using CharacterData.data.dto.talent;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation;
using CharacterManagementData.io.talent;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.trait;
using CharacterData.data.dto.power;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.skill;
using CharacterData.logic.talentSet;
using CharacterManagementData.io.malignancy;
using CharacterManagementData.io.mutation;
using CharacterManagementData.io.power;

namespace CharacterManagementData.logic.character;

public interface ICharacterManagementSet<
	AptitudeDto,
	CharacteristicDto,
	SkillDto,
	TalentDto,
	TraitDto,
	PowerDto,
	out CharacterDto,
	out CharacterTalentSource,
	out CharacterPowerSource>
	where AptitudeDto : class, ICharacterAptitude
	where CharacteristicDto: ICharacterCharacteristic
	where SkillDto : ICharacterSkill
	where TalentDto : ICharacterTalent
	where TraitDto : ICharacterTrait
	where PowerDto : ICharacterPower
	where CharacterDto : IEditableCharacter<
		ITalentSet,
		AptitudeDto,
		CharacteristicDto,
		SkillDto,
		TalentDto,
		TraitDto,
		PowerDto,
		ICharacterMutation,
		ICharacterMalignancy>
	where CharacterTalentSource : ICharacterTalentSource<StandaloneTalent, TalentDto>
	where CharacterPowerSource : ICharacterPowerSource<StandalonePower, PowerDto>
{
	CharacterDto Character { get; }
	CreationType CreationType { get; }
	IFullMalignancySource MalignancySource { get; }
	IFullMutationSource MutationSource { get; }
	CharacterPowerSource PowerSource { get; }
	/// <summary>
	/// This is the non-generic requirement data form, with talents typed as ITalentFullInfo.
	/// </summary>
	IRequirementsDataSource RequirementsDataSource { get; }
	CharacterTalentSource TalentSource { get; }
}
