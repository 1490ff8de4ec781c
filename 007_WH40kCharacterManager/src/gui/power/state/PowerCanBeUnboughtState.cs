namespace WH40kCharacterManager.gui.power.state;

public sealed class PowerCanBeUnboughtState : IPowerRowState
{
    private readonly int _minimum;
    private readonly string _powerDescriptor;

    public PowerCanBeUnboughtState(int minimum, string powerDescriptor)
    {
        _minimum = minimum;
        _powerDescriptor = powerDescriptor;
    }

    public IPowerRowState HandleHowManyChanged(int newHowMany)
    {
        if (newHowMany == _minimum)
        {
            return new PowerCannotBeUnboughtState(_minimum, _powerDescriptor);
        }
        return this;
    }

    // the minimum is raised to what the character has (on save), so the power can't be unbought below it anymore
    public IPowerRowState HandleMinimumChanged(int newMinimum) => new PowerCannotBeUnboughtState(newMinimum, _powerDescriptor);

    public void HandleRequirementsNotMet()
    {
    }
}
