/*
 * Represents a talent as defined by the rules, with its requirement collections and aptitudes,
 * before any character owns it. Create builds a new per-character talent from it, and Get resolves
 * the character's existing one by name. Requirement checks run without a speciality and count a
 * single purchase.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterManagementData.data.talentRequirements;
using CharacterManagementData.logic;
using CharacterManagementData.logic.talent;
using GenericServices;
using System.Text.Json.Serialization;

namespace WH40kCharacterManager.data.dto.talent;

public sealed class StandaloneTalent : CharacterManagementData.data.dto.talent.StandaloneTalentWithAptitudes,
	 ILinkToEntity<TalentEntity>,
	 ITalentWithRequirementsAndAptitudes
{
	/// <summary>
	/// Hands all eight requirement collections to the base type unchanged.
	/// </summary>
	private StandaloneTalent(IReadOnlyCollection<CharacteristicRequirement> characteristicRequirements, IReadOnlyCollection<CorruptionRequirement> corruptionRequirements, IReadOnlyCollection<InsanityRequirement> insanityRequirements, IReadOnlyCollection<TalentRequirement> talentRequirementsAsChild, IReadOnlyCollection<RatingRequirement> ratingRequirements, IReadOnlyCollection<MutationRequirement> mutationRequirements, IReadOnlyCollection<SkillRequirement> skillRequirements, IReadOnlyCollection<PowerRequirement> powerRequirements)
		: base(characteristicRequirements, corruptionRequirements, insanityRequirements, talentRequirementsAsChild, ratingRequirements, mutationRequirements, skillRequirements, powerRequirements)
	{
	}

	public string? Speciality { get; }

	/// <summary>
	/// A talent not held by the character is always checked as one purchase, unlike the
	/// per-character version, which may check a later purchase.
	/// </summary>
	public int GetStandardHowManyToCheckRequirementsFor()
	{
		return 1;
	}

	public ExtendedCharacterTalent CreateCharacterTalent(string? speciality = null)
	{
		// Each call returns a new per-character talent with no plans and no update handler.
		return new ExtendedCharacterTalent(this, speciality);
	}

	public IReadOnlyCharacterTalent GetCharacterTalent(IReadOnlyCharacterTalentAdapter character, string? speciality = null)
	{
		// Delegates to the character adapter, so the result depends on what that character already
		// holds.
		return character.GetCharacterTalentByName(Name, speciality);
	}

	public bool CheckRequirements(IRequirementsDataSource requirementsDataSource)
	{
		// Passes a null speciality, so the check is not tied to any particular speciality.
		return this.CheckRequirements(requirementsDataSource, null);
	}
}
