/*
 * Skill plan that links to SkillPlanEntity through ILinkToEntity and clones together with its
 * rank.
 */
using CharacterData.data.entities.plan;
using GenericServices;

namespace CharacterManagementData.data.plans.skill;

public sealed class SimpleSkillPlan : SkillPlan, ILinkToEntity<SkillPlanEntity>
{
	public SimpleSkillPlan (int xp, int priority, int rank) : base(xp, priority, rank) {
	}

	public SimpleSkillPlan() {
	}

	public override object Clone () {
		var clone = this.ClonePlan<SimpleSkillPlan>();
		// The rank is set after ClonePlan returns, so ToString prints the same rank.
		clone.Rank = Rank;
		return clone;
	}

	public override string ToString () => $"rank No. {Rank} (ID: {Id})";
}
