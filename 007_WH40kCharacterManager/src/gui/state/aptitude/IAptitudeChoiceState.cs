/*
 * Aptitude choice state that runs as its form closes; FormClosingEventArgs lets it cancel the
 * close.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.state.aptitude;

public interface IAptitudeChoiceState
{
    void HandleChoiceEnd(FormClosingEventArgs e);
}
