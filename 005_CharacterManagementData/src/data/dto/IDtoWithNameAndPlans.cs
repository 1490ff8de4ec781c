using CharacterManagementData.data.plans;

namespace CharacterManagementData.data.dto;

/// <summary>
/// A character's element (characteristic, skill, talent, power) with the upgrades planned for it.
/// </summary>
public interface IDtoWithNameAndPlans<TPlan> where TPlan : PlanBase
{
    string Name { get; }

    bool IsBought { get; }

    List<TPlan> Plans { get; }
}
