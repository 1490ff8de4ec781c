/*
 * Shared requirement-check helpers for talents. The XP-aware check rejects a talent the character
 * cannot afford before it evaluates any other requirement. The plain check builds a check context
 * whose purchase count comes from the talent itself.
 */
using CharacterData.data.dto.talent;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;
using CharacterManagementData.logic.talent;

namespace WH40kCharacterManager.data.dto.talent;

public static class TalentWithRequirementsExtensions
{
	public static bool CheckRequirementsWithXp<TTalent>(this ITalentWithXpCost<TTalent> talent, IRequirementsDataSource requirementsDataSource, string? speciality) where TTalent : ITalentWithRequirementsAndAptitudes
	{
		// Cost comes before requirements. For example, with 100 XP to spend and a cost of 200, the
		// result is false without any requirement being evaluated, while 200 against 200 goes on
		// to the requirement check.
		if (requirementsDataSource.Character.XpToSpend < talent.XpCost)
		{
			return false;
		}
		return CheckRequirements(talent.Details, requirementsDataSource, speciality);
	}

	public static bool CheckRequirements(this ITalentWithRequirementsAndAptitudes talent, IRequirementsDataSource requirementsDataSource, string? speciality)
	{
		// The talent decides how many purchases are checked, so a standalone talent is checked for
		// 1 and a repeatable held talent for its next purchase.
		var requirementsCheckContext = new TalentRequirementsCheckContext()
		{
			RequirementsDataSource = requirementsDataSource,
			HowManyToCheckRequirementsFor = talent.GetStandardHowManyToCheckRequirementsFor(),
		};
		return talent.CheckRequirements(requirementsCheckContext, speciality);
	}
		
	public static string GetRequirementsText<TTalent>(this ITalentWithXpCost<TTalent> talent) where TTalent : ITalentWithRequirementsAndAptitudes
	{
		// The cost is passed in so that the text can include it next to the requirements.
		return talent.Details.GetRequirementsText(talent.XpCost);
	}
}
