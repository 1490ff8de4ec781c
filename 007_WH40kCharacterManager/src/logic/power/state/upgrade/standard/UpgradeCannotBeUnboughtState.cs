/*
 * Final standard-power state for a power whose minimum count keeps it owned: requirement updates
 * change nothing and any count change throws. The power is held only for error messages, and this
 * state raises no event; UnitizializedUpgradeState raises PowerCannotBeUnbought before creating
 * it.
 */
using CharacterData.data.dto.power;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.logic.power.state.upgrade.standard;

public sealed class UpgradeCannotBeUnboughtState(IReadOnlyCharacterPowerWithName power) : IPowerUpgradeState
{
    private readonly IReadOnlyCharacterPowerWithName _power = power;

    public IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend)
    {
        throw new InvalidOperationException($"Power {_power} can't be unbought");
    }

    public IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        return this;
    }

    public IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ICharacterPowerWithRequirements power)
    {
        throw new InvalidOperationException($"Upgrade state for power {_power} is already initalized");
    }
}
