/*
 * Cost and requirement manager for power sets. It joins the power-specific and generic element
 * cost contracts and exposes the factory for requirement info providers.
 */
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.common;
using WH40kCharacterManager.logic.power;

namespace WH40kCharacterManager.gui.power;

public interface IPowerSetCostAndRequirementsManager : IPowerCostAndRequirementsManager, IElementCostAndRequirementsManager
{
    IRequirementsProviderFactory RequirementsProviderFactory { get; }
}
