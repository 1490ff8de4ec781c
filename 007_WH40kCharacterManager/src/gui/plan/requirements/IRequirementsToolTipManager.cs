/*
 * Attaches a requirements tooltip to the given control when one exists, depending on whether the
 * plan is possible.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.plan.requirements;

public interface IRequirementsToolTipManager
{
    public void AttachRequirementsToolTipIfExists(Control destinationControl, bool isPlanPossible);
}
