/*
 * Builds a requirements provider that attaches the given requirements text to a control.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.requirements;

public interface IRequirementsProviderFactory
{
    IRequirementsProvider GetRequirementsProvider(Control controlToAttachRequirementsInfoTo, string requirementsText);
}
