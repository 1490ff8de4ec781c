/*
 * Addition state for a power; its single handler returns the next state.
 */
namespace WH40kCharacterManager.logic.power.state.addition;

public interface IPowerAdditionState
{
    IPowerAdditionState HandleHowManyChangedOrPlanAdded();
}
