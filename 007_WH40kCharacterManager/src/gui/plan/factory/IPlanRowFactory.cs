/*
 * Builds a table row for a plan that was added.
 */
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.gui.plan.factory;

public interface IPlanRowFactory
{
    PlanTableRow GetPlanRow(IPlan addedPlan);
}
