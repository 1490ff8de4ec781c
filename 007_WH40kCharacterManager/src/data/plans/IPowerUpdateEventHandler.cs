/*
 * Disposable handler that registers power plans, upgrades from them, and handles or attempts their
 * removal.
 */
namespace WH40kCharacterManager.data.plans;

public interface IPowerUpdateEventHandler : IDisposable
{
    void UpgradeFromPlan();

    bool TryToRemovePlan(PowerPlan planToRemove);

    void HandlePlanRemoved();

    void RegisterPlan(PowerPlan planToRegister);
}
