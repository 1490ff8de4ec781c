/*
 * Power-specific cost and requirements manager. It adds creation of an initial upgrade state bound
 * to an event notifier, and a check of whether plans for a non-multiple power should be available.
 */
using CharacterManagementData.data.dto.power;
using WH40kCharacterManager.logic.common;
using WH40kCharacterManager.logic.power.events;
using WH40kCharacterManager.logic.power.state.upgrade;

namespace WH40kCharacterManager.logic.power;

public interface IPowerCostAndRequirementsManager : IElementCostAndRequirementsManager
{
    IPowerUpgradeState GetInitialPowerUpgradeState(IPowerUpgradeEventNotifier eventNotifier);
    bool GetIfPlanForNonMultipleShouldBeAvailable(IReadOnlyCharacterPowerWithPlans power);
}
