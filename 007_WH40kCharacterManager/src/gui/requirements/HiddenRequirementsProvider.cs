/*
 * Requirements provider whose three handlers do nothing, so no requirement indicator is shown.
 */
namespace WH40kCharacterManager.gui.requirements;

public sealed class HiddenRequirementsProvider : IRequirementsProvider
{
    public void HandleRequirementsAreMet()
    {
    }

    public void HandleRequirementsAreNotMet()
    {
    }

    public void HandleRequirementsShouldBeHidden()
    {
    }
}
