/*
 * Disposable contract for a characteristic change handler. It reports whether plan addition should
 * be enabled, raises events asking to readjust that availability or to sort plans, and takes
 * requests for a new plan with an integer priority.
 */
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.logic.characteristics.change.events;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.logic.characteristics.change;

public delegate void HandleAdjustPlanAdditionAvailability();

public interface ICharacteristicChangeHandler : IDisposable
{
    bool ShouldPlanAdditionBeEnabled { get; }
    event HandleAdjustPlanAdditionAvailability AdjustPlanAdditionAvailabilityRequested;
    event HandlePlansSortRequest PlansSortRequested;
    void HandleNewPlanRequested(int priority);
}
