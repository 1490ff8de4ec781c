/*
 * Upgrade state for a characteristic: availability is checked against a requirements source, and
 * changes to the upgrade count return the next state.
 */
using CharacterManagementData.logic;

namespace WH40kCharacterManager.logic.characteristics.upgrade;

public interface ICharacteristicUpgradeState
{
    void CheckUpgradeAvailability(IRequirementsDataSource requirementsDataSource);
    ICharacteristicUpgradeState HandleHowManyUpgradesChanged(int howManyUpgrades);
}
