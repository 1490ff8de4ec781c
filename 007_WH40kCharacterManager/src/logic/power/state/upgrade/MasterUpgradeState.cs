/*
 * Upgrade state that ignores every input: initialization, count changes and requirement updates
 * all return this same instance and raise no event, so the power's upgrade status never moves.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.logic.power.state.upgrade;

public sealed class MasterUpgradeState : IPowerUpgradeState
{
    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        return this;
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        return this;
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ICharacterPowerWithRequirements power)
    {
        return this;
    }
}
