/*
 * Disposable handler that registers characteristic plans, upgrades from them, and handles or
 * attempts their removal.
 */
namespace WH40kCharacterManager.data.plans;

public interface ICharacteristicPlanEventHandler : IDisposable
{
    void UpgradeFromPlan();

    bool TryToRemovePlan(CharacteristicPlan planToRemove);

    void HandlePlanRemoved();

    void RegisterPlan(CharacteristicPlan planToRegister);
}
