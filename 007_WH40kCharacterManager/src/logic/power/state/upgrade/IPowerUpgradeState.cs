/*
 * Upgrade state for a power. Initialize binds the requirements data and the power, and later
 * requirement updates and changes to the XP to spend each return the next state.
 */
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.logic.power.state.upgrade;

public interface IPowerUpgradeState
{
    IPowerUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource);
    IPowerUpgradeState HandlePowerHowManyChanged(int xpToSpend);
    IPowerUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ICharacterPowerWithRequirements power);
}
