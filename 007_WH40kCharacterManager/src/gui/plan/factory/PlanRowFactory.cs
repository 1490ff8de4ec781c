/*
 * Creates a plan row and its view model from the shared event managers and requirements source.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.viewModel.plans;

namespace WH40kCharacterManager.gui.plan.factory;

public sealed class PlanRowFactory(
    ICharacterChangeEventManager characterChangeEventManager,
    IPlanEventManager planEventManager,
    IRequirementsDataSource requirementsDataSource) : IPlanRowFactory {
    public PlanTableRow GetPlanRow(IPlan addedPlan) {
        PlanRowViewModel viewModel = new PlanRowViewModel(addedPlan, characterChangeEventManager,
            planEventManager, requirementsDataSource);
        PlanTableRow row = new PlanTableRow(viewModel);
        // Sets the starting state of the Perform button and the requirements icon from the plan's
        // current possibility check.
        row.HandlePerformButtonEnableChange(addedPlan.CheckIfPossible(requirementsDataSource));
        return row;
    }
}
