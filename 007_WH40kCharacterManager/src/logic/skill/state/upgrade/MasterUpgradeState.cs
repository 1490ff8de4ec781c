/*
 * Upgrade state that stays the same on any rank change and sends no availability notification when
 * asked to check.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.logic;
using CharacterManagementData.logic.common;

namespace WH40kCharacterManager.logic.skill.state.upgrade;

public sealed class MasterUpgradeState : ISkillUpgradeState
{
    public ISkillUpgradeState HandleSkillRankChanged(int rank)
    {
        return this;
    }

    public void CheckUpgradeAvailability(IRequirementsDataSource requirementsDataSource)
    {
    }
}
