/*
 * Holds the rank XP costs, plan manager and message displayer shared by skill plan states.
 */
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.skill.state.plan;

public sealed record SkillPlansStateContext(IReadOnlyList<int> RankXpCosts, IPlanManager PlanManager, IMessageDisplayer MessageDisplayer);
