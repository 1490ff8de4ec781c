/*
 * Disposable internal event channel for characteristic changes. It raises an event with the XP
 * cost when bought upgrades change, and takes notifications of new values and of upgrades done
 * from a plan.
 */
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.logic.characteristics.change.events;

public delegate void HandleCharacteristicUpgradeBoughtChanged(int xpCost);
public delegate void HandleNewCharacteristicValueProvided(int value);

public interface ICharacteristicChangeInternalEventsManager : IDisposable
{
    event HandleCharacteristicUpgradeBoughtChanged CharacteristicUpgradeBoughtChanged;
    void NotifyNewCharacteristicValueProvided(int value);
    void NotifyUpgradeFromPlanPerformed();
}
