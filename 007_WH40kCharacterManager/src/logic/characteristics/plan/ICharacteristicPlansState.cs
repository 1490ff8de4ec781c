/*
 * State object for a characteristic's plans. Buying, unbuying, upgrading from a plan, removing and
 * creating plans each return the next state to keep. CanRemovePlan checks a removal first, and
 * RegisterPlan returns nothing.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.characteristics.plan;

public interface ICharacteristicPlansState
{
    bool ShouldPlanAdditionBeEnabled { get; }
    ICharacteristicPlansState HandleUpgradeBought();
    ICharacteristicPlansState HandleUpgradeUnbought();
    ICharacteristicPlansState UpgradeFromPlan();
    bool CanRemovePlan(CharacteristicPlan planToRemove);
    ICharacteristicPlansState RemovePlan(CharacteristicPlan planToRemove);
    ICharacteristicPlansState CreateAndRegisterNewPlan(int priority);
    void RegisterPlan(CharacteristicPlan planToRegister);
}
