/*
 * Bundles the plan manager and message displayer shared by talent plan states.
 */
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.talent.state.plans;

public sealed record TalentPlansStateContext(IPlanManager PlanManager, IMessageDisplayer MessageDisplayer);
