/*
 * Terminal addition state where further count changes or plans add nothing.
 */
namespace WH40kCharacterManager.logic.talent.state.addition;

public sealed class TalentAlreadyAddedState : ITalentAdditionState
{
    public ITalentAdditionState HandleHowManyChangedOrPlanAdded()
    {
        return this;
    }
}
