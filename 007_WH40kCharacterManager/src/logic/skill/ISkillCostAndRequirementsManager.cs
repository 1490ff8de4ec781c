/*
 * Skill cost manager that extends the common one with a check of whether a skill's plan should be
 * available.
 */
using CharacterManagementData.data.dto.skill;
using WH40kCharacterManager.logic.common;

namespace WH40kCharacterManager.logic.skill;

public interface ISkillCostAndRequirementsManager : IElementCostAndRequirementsManager
{
    bool ShouldSkillPlanBeAvailable(IReadOnlyCharacterSkillWithPlans skill);
}
