/*
 * Talent row state: a change in count or minimum returns the next state, while unmet requirements
 * return nothing.
 */
namespace WH40kCharacterManager.gui.talent.state;

public interface ITalentRowState
{
    ITalentRowState HandleHowManyChanged(int newHowMany);

    ITalentRowState HandleMinimumChanged(int newMinimum);

    void HandleRequirementsNotMet();
}
