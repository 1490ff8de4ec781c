/*
 * Talent addition state; a count change or an added plan returns the next state.
 */
namespace WH40kCharacterManager.logic.talent.state.addition;

public interface ITalentAdditionState
{
    ITalentAdditionState HandleHowManyChangedOrPlanAdded();
}
