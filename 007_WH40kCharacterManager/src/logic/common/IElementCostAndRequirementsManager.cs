/*
 * Common base contract bundling a character change handler, a plan manager and a
 * minimum-for-multiple-option provider; the skill, talent and power cost managers extend it.
 */
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.elite.state;
using WH40kCharacterManager.logic.multiple;
using WH40kCharacterManager.logic.plan;

namespace WH40kCharacterManager.logic.common;

public interface IElementCostAndRequirementsManager
{
    ICharacterChangeHandler CharacterChangeHandler { get; }
    IPlanManager PlanManager { get; }
    IMinimumForMultipleOptionProvider MinimumForMultipleOptionProvider { get; }
}
