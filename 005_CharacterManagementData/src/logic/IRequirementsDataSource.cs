/*
 * Bundles read-only character data for requirement checks: the character, adapters for
 * characteristics, skills, talents and powers, the available talents, and checks for specialist
 * names. The non-generic variant fixes the talent DTO to ITalentFullInfo. That variant is the type
 * taken by power requirement checks, activation managers and psyker advance factories.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.logic.talentSet;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.power;
using CharacterManagementData.logic.skill;
using CharacterManagementData.logic.talent;

namespace CharacterManagementData.logic;

public interface IRequirementsDataSource<out TalentDto>
	where TalentDto : ITalentFullInfo
{
	/// <summary>
	/// Every part of the character is typed through its read-only or base interface, so this view
	/// offers no editing.
	/// </summary>
	IReadOnlyCharacter<
		ITalentSet,
		ICreationStep,
		ICharacterAptitude,
		IReadOnlyCharacterCharacteristic,
		IReadOnlyCharacterSkill,
		IReadOnlyCharacterTalent,
		IReadOnlyCharacterTrait,
		IEliteAdvanceData,
		IReadOnlyCharacterPower,
		ICharacterMutation,
		ICharacterMalignancy,
		IDisorder> Character { get; }
	IReadOnlyCharacterCharacteristicAdapter CharacteristicAdapter { get; }
	IReadOnlyCharacterSkillAdapter SkillAdapter { get; }
	IReadOnlyCharacterTalentAdapter TalentAdapter { get; }
	IReadOnlyCharacterPowerAdapter PowerAdapter { get; }
	IReadOnlyList<TalentDto> AvailableTalents { get; }
	bool IsSkillSpecialist(string name);
	bool IsTalentSpecialist(string name);
}

/// <summary>
/// Adds no members; it gives the ITalentFullInfo closing of the generic interface a single type
/// name.
/// </summary>
public interface IRequirementsDataSource : IRequirementsDataSource<ITalentFullInfo>
{
}
