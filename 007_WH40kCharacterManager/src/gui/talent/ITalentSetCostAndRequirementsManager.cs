/*
 * Cost and requirement manager for talent sets. It joins the talent-specific and generic element
 * cost contracts and, like its power counterpart, exposes the factory for requirement info
 * providers.
 */
using WH40kCharacterManager.gui.requirements;
using WH40kCharacterManager.logic.common;
using WH40kCharacterManager.logic.talent;

namespace WH40kCharacterManager.gui.talent;

public interface ITalentSetCostAndRequirementsManager : ITalentCostAndRequirementsManager, IElementCostAndRequirementsManager
{
    IRequirementsProviderFactory RequirementsProviderFactory { get; }
}
