/*
 * Skill upgrade state: availability is checked against a requirements source, and rank changes
 * return the next state.
 */
using CharacterManagementData.logic;

namespace WH40kCharacterManager.logic.skill.state.upgrade;

public interface ISkillUpgradeState
{
    void CheckUpgradeAvailability(IRequirementsDataSource requirementsDataSource);
    ISkillUpgradeState HandleSkillRankChanged(int rank);
}
