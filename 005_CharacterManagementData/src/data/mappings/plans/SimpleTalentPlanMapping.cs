/*
 * Maps SimpleTalentPlan to TalentPlanEntity, adding nothing beyond what SavingMapping supplies.
 */
using CharacterData.data.entities.plan;
using CharacterData.data.mappings;
using CharacterManagementData.data.plans.talent;

namespace CharacterManagementData.data.mappings.plans;

public class SimpleTalentPlanMapping: SavingMapping<SimpleTalentPlan, TalentPlanEntity>;
