/*
 * Mirror of the internal events manager: it raises events for new values and plan use, and takes
 * notifications of XP-cost changes.
 */
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.logic.characteristics.change.events;
public interface ICharacteristicChangeUserEventsManager
{
    event HandleNewCharacteristicValueProvided NewCharacteristicValueProvided;
    event HandleCharacteristicPlanUsed PlanUsed;
    void NotifyCharacteristicUpgradeBoughtChanged(int xpCost);
}
