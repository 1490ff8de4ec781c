/*
 * Bundles the plan manager and message displayer that the power plan states share.
 */
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.logic.power.state.plans;

public sealed record PowerPlansStateContext(IPlanManager PlanManager, IMessageDisplayer MessageDisplayer);
