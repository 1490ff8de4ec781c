/*
 * Maps SimpleSkillPlan to SkillPlanEntity, adding nothing beyond what SavingMapping supplies.
 */
using CharacterData.data.entities.plan;
using CharacterData.data.mappings;
using CharacterManagementData.data.plans.skill;

namespace CharacterManagementData.data.mappings.plans;

public class SimpleSkillPlanMapping: SavingMapping<SimpleSkillPlan, SkillPlanEntity>;
