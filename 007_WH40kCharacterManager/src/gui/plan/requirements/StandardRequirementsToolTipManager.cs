/*
 * Shows a plan's requirements text as a non-blinking icon to the right of a control. The icon
 * appears only while the plan is not possible.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.plan.requirements;

public sealed class StandardRequirementsToolTipManager : IRequirementsToolTipManager {
    public StandardRequirementsToolTipManager(string requirementsText) {
        _planRequirementsProvider = new ErrorProvider {
            BlinkStyle = ErrorBlinkStyle.NeverBlink
        };
        _requirementsText = requirementsText;
    }

    public void AttachRequirementsToolTipIfExists(Control destinationControl, bool isPlanPossible) {
        _planRequirementsProvider.SetIconAlignment(destinationControl, ErrorIconAlignment.MiddleRight);
        // A possible plan gets an empty message, which makes the ErrorProvider clear the icon.
        string errorMessage = isPlanPossible ? string.Empty : _requirementsText;
        _planRequirementsProvider.SetError(destinationControl, errorMessage);
    }

    private readonly ErrorProvider _planRequirementsProvider;
    private readonly string _requirementsText;
}
