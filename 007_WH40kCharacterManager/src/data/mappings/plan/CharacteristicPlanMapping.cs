using CharacterData.data.entities.plan;
using CharacterData.data.mappings;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.data.mappings.plan;

/// <summary>
/// Closes the generic saving mapping over the characteristic plan and its plan entity, adding
/// nothing.
/// </summary>
public sealed class CharacteristicPlanMapping
    : SavingMapping<CharacteristicPlan, CharacteristicPlanEntity>;
