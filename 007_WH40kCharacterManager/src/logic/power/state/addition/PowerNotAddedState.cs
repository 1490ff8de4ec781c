/*
 * Adds the power to the character on the first count change or plan addition, then returns
 * PowerAlreadyAddedState, so the addition happens exactly once.
 */
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.logic.power.state.addition;

public sealed class PowerNotAddedState(ICharacterPowerAdditionAdapter character, ExtendedCharacterPower power) : IPowerAdditionState
{
    private readonly ICharacterPowerAdditionAdapter _character = character;
    private readonly ExtendedCharacterPower _power = power;

    public IPowerAdditionState HandleHowManyChangedOrPlanAdded()
    {
        _character.AddPower(_power);
        return new PowerAlreadyAddedState();
    }
}
