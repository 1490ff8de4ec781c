/*
 * Maps SimpleCharacteristicPlan to CharacteristicPlanEntity, taking all behaviour from
 * SavingMapping and adding no configuration.
 */
using CharacterData.data.entities.plan;
using CharacterData.data.mappings;
using CharacterManagementData.data.plans.characteristic;

namespace CharacterManagementData.data.mappings.plans;

public class SimpleCharacteristicPlanMapping: SavingMapping<SimpleCharacteristicPlan, CharacteristicPlanEntity>;
