/*
 * Aptitude choice state whose closing handler does nothing, so the form closes normally.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.state.aptitude;

public sealed class AptitudeChoiceFinishedState : IAptitudeChoiceState
{
    public void HandleChoiceEnd(FormClosingEventArgs e)
    {
        /* Do nothing */
    }
}
