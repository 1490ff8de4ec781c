/*
 * Disposable handler that registers skill plans, updates from them by a given number, and handles
 * or attempts their removal.
 */
namespace WH40kCharacterManager.data.plans;

public interface ISkillUpdateEventHandler : IDisposable
{
    void UpdateFromPlan(int updateNumber);

    bool TryToRemovePlan(SkillPlan planToRemove);

    void HandlePlanRemoved();

    void RegisterPlan(SkillPlan planToRegister);
}
