/*
 * Disposable handler that registers talent plans, upgrades from them, and handles or attempts
 * their removal.
 */
namespace WH40kCharacterManager.data.plans;

public interface ITalentUpdateEventHandler : IDisposable
{
    void UpgradeFromPlan();

    bool TryToRemovePlan(TalentPlan planToRemove);

    void HandlePlanRemoved();

    void RegisterPlan(TalentPlan planToRegister);
}
