/*
 * Used when a plan has no requirements text; attaching does nothing.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.plan.requirements;

public sealed class EmptyRequirementsToolTipManager : IRequirementsToolTipManager {
    public void AttachRequirementsToolTipIfExists(Control? destinationControl, bool isPlanPossible) {}
}
