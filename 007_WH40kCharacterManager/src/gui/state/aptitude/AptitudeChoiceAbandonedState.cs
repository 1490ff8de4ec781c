/*
 * Aptitude choice state that shows a warning and cancels the form's closing, keeping it open.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.state.aptitude;

public sealed class AptitudeChoiceAbandonedState : IAptitudeChoiceState
{
    public void HandleChoiceEnd(FormClosingEventArgs e)
    {
        MessageBox.Show("Please make conscious choice by clicking OK button", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        e.Cancel = true;
    }
}
