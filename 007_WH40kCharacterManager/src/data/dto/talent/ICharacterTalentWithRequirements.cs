/*
 * Joins a talent's requirements and aptitudes with the character's own talent and its TalentPlan
 * plans.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.talent;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.data.dto.talent;

public interface ICharacterTalentWithRequirements : ITalentWithRequirementsAndAptitudes, IReadOnlyCharacterTalentWithPlans, IDtoWithNamePlansAndSpeciality<TalentPlan>
{
}
