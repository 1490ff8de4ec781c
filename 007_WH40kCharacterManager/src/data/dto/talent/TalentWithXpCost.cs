/*
 * Pairs a talent with the XP cost computed for it when the wrapper is created.
 */
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;
using CharacterManagementData.logic.talent;

namespace WH40kCharacterManager.data.dto.talent;

public sealed class TalentWithXpCost<TTalent> : ITalentWithXpCost<TTalent> where TTalent : ITalentWithRequirementsAndAptitudes
{
	public TalentWithXpCost(TTalent talent, IRequirementsDataSource requirementsDataSource)
	{
		Details = talent;
		// The cost is computed once here and stored, so later changes to the character are not
		// reflected until a new wrapper is built.
		XpCost = TalentXpManager.GetXp(talent, requirementsDataSource);
	}

	public TTalent Details { get; }

	public int XpCost { get; }

	public bool CheckRequirementsWithXp(IRequirementsDataSource requirementsDataSource)
	{
		// Uses the wrapped talent's own speciality, so affordability and requirements are checked
		// for that speciality.
		return TalentWithRequirementsExtensions.CheckRequirementsWithXp(this, requirementsDataSource, Details.Speciality);
	}

	public override string ToString()
	{
		return $"{Details}, XP cost: {XpCost}";
	}
}
