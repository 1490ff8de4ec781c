/*
 * Power row state: a change in count or minimum returns the next state, while unmet requirements
 * return nothing.
 */
namespace WH40kCharacterManager.gui.power.state;

public interface IPowerRowState
{
    IPowerRowState HandleHowManyChanged(int newHowMany);

    IPowerRowState HandleMinimumChanged(int newMinimum);

    void HandleRequirementsNotMet();
}
