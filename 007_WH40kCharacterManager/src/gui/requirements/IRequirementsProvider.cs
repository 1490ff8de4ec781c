/*
 * Reacts to requirements being met, not met, or needing to be hidden.
 */
namespace WH40kCharacterManager.gui.requirements;

public interface IRequirementsProvider
{
    void HandleRequirementsAreMet();

    void HandleRequirementsAreNotMet();
    
    void HandleRequirementsShouldBeHidden();
}
