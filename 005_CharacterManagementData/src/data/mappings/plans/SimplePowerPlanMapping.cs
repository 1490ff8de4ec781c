/*
 * Maps SimplePowerPlan to PowerPlanEntity, adding nothing beyond what SavingMapping supplies.
 */
using CharacterData.data.entities.plan;
using CharacterData.data.mappings;
using CharacterManagementData.data.plans.power;

namespace CharacterManagementData.data.mappings.plans;

public class SimplePowerPlanMapping: SavingMapping<SimplePowerPlan, PowerPlanEntity>;
