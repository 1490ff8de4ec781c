/*
 * Returns a new icon-and-tooltip provider for each requested control, so requirement status
 * appears beside that control with the given text.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.requirements;

public sealed class StandardRequirementsProviderFactory : IRequirementsProviderFactory
{
    public IRequirementsProvider GetRequirementsProvider(
        Control controlToAttachRequirementsInfoTo,
        string requirementsText
    )
    {
        return new IconWithTooltipProvider(
            controlToAttachRequirementsInfoTo,
            requirementsText
        );
    }
}
