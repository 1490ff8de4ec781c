/*
 * Final addition state: once the power is on the character, later count changes or plan additions
 * return this instance and add nothing.
 */
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.logic.power.state.addition;

public sealed class PowerAlreadyAddedState : IPowerAdditionState
{
    public IPowerAdditionState HandleHowManyChangedOrPlanAdded()
    {
        return this;
    }
}
