/*
 * Extends the shared plan contract with a removal event, a requirements description and check, a
 * display label, and actions that perform the plan or try to remove it.
 */
using CharacterManagementData.data.plans;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.data.plans;

public delegate void HandlePlanRemoved(IPlan planToRemove);

public interface IPlan : CharacterManagementData.data.plans.IPlan
{
    event HandlePlanRemoved? PlanRemoved;

    string GetRequirementsDescription();
    bool CheckIfPossible(IRequirementsDataSource requirementsDataSource);
    string GetLabel();
    void Perform();
    bool TryToRemove();
}
