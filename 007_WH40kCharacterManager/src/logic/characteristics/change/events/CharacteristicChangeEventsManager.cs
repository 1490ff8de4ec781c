using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.logic.characteristics.change.events;

/// <summary>
/// Joins a characteristic's controls (upgrades bought or unbought, and what they show) and its change handler
/// (new value, upgrade from a plan).
/// </summary>
public sealed class CharacteristicChangeEventsManager : ICharacteristicChangeInternalEventsManager, ICharacteristicChangeUserEventsManager
{
    public event HandleCharacteristicUpgradeBoughtChanged? CharacteristicUpgradeBoughtChanged;
    public event HandleNewCharacteristicValueProvided? NewCharacteristicValueProvided;
    public event HandleCharacteristicPlanUsed? PlanUsed;

    public void NotifyCharacteristicUpgradeBoughtChanged(int xpCost) => CharacteristicUpgradeBoughtChanged?.Invoke(xpCost);

    public void NotifyNewCharacteristicValueProvided(int value) => NewCharacteristicValueProvided?.Invoke(value);

    public void NotifyUpgradeFromPlanPerformed() => PlanUsed?.Invoke();

    public void Dispose()
    {
        CharacteristicUpgradeBoughtChanged = null;
        NewCharacteristicValueProvided = null;
        PlanUsed = null;
    }
}
