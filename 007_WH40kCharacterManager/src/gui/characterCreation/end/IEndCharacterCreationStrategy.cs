/*
 * Contract for an action run as the creation form closes; the FormClosingEventArgs lets an
 * implementation cancel the close through its Cancel property.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.characterCreation.end;

public interface IEndCharacterCreationStrategy
{
    void HandleCharacterCreationEnd(FormClosingEventArgs e);
}
