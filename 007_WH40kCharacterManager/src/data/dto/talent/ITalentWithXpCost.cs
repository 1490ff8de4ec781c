/*
 * Pairs a talent's details with an experience cost and a requirement check against a data source.
 * TTalent is covariant, so an instance for a derived talent type can stand where a base talent
 * type is expected.
 */
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.data.dto.talent;

public interface ITalentWithXpCost<out TTalent> where TTalent : ITalentWithRequirementsAndAptitudes
{
    TTalent Details { get; }

    int XpCost { get; }

    bool CheckRequirementsWithXp(IRequirementsDataSource requirementsDataSource);
}
