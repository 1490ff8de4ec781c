/*
 * Editable view of a character while elite advances are applied. It offers settable corruption and
 * XP thresholds, and lookups for characteristics, advances, skills and talents. It lists talent
 * sets and active power sets, and adds skills, talents, traits, powers and elite advances. It can
 * also clear plans and set every minimal value equal to its current value.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite;

public interface IEliteAdvanceCharacterAdapter<
	AptitudeDto,
	out CharacteristicDto,
	SkillDto,
	TalentDto, 
	TraitDto,
	PowerDto>
	where AptitudeDto : class, ICharacterAptitude
	where CharacteristicDto : ICharacterCharacteristic
	where SkillDto : ICharacterSkill
	where TalentDto: ICharacterTalent
	where TraitDto: ICharacterTrait
	where PowerDto :ICharacterPower
{
	long Id { get; }
	int Corruption { get; set; }
	int XpThresholds { get; set; }
	ICharacterWithEditableAptitudes<AptitudeDto> CharacterWithAptitudes { get; }
	/// <summary>
	/// CharacteristicDto is covariant, and this read-only list is its only use in the interface.
	/// </summary>
	IReadOnlyList<CharacteristicDto> CharacterCharacteristics { get; }
	/// <summary>
	/// These lookups return base character interfaces rather than the generic DTO types.
	/// </summary>
	ICharacterCharacteristic GetCharacterCharacteristicByType(CharacteristicType type);
	EliteAdvanceData GetCharacterAdvanceByType(EliteAdvanceType type);
	ICharacterSkill GetCharacterSkill(string name, string speciality);
	ICharacterTalent GetCharacterTalent(TalentBaseData talentData);
	IEnumerable<string> GetAllTalentSets();
	IEnumerable<string> GetAllActivePowerSets();
	void AddSkill(SkillDto newSkill);
	void AddTalent(TalentDto  newTalent);
	void AddTrait(TraitDto newTrait);
	void AddPower(PowerDto newPower);
	void AddEliteAdvance(EliteAdvanceData eliteAdvanceData);
	void ClearPlans();
	void SetAllMinimalValuesEqualToCurrentValues();
}
