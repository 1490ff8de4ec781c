/*
 * Row state for a power whose count is at its minimum. HowMany changes are handled as transitions.
 */
using WH40kCharacterManager.gui.power;

namespace WH40kCharacterManager.gui.power.state;

public sealed class PowerCannotBeUnboughtState : IPowerRowState
{
    private readonly int _minimum;
    private readonly string _powerDescriptor;

    public PowerCannotBeUnboughtState(int minimum, string powerDescriptor)
    {
        _minimum = minimum;
        _powerDescriptor = powerDescriptor;
    }

    public IPowerRowState HandleHowManyChanged(int newHowMany)
    {
        // For example, with minimum 2, a HowMany of 3 returns a PowerCanBeUnboughtState with
        // minimum 2 and the same descriptor, while a HowMany of 2 keeps this instance.
        if (newHowMany != _minimum)
        {
            return new PowerCanBeUnboughtState(_minimum, _powerDescriptor);
        }
        return this;
    }

    public IPowerRowState HandleMinimumChanged(int newMinimum)
    {
        // Any minimum change in this state throws InvalidOperationException rather than producing
        // a new state.
        throw new System.InvalidOperationException("Changing minimum when power already can't be unbought shouldn't happen");
    }

    public void HandleRequirementsNotMet()
    {
    }
}
