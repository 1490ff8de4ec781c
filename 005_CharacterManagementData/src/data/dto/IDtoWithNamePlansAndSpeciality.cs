/*
 * Combines a named element that has plans with one that carries a speciality.
 */
using CharacterData.data;
using CharacterManagementData.data.plans;

namespace CharacterManagementData.data.dto;

public interface IDtoWithNamePlansAndSpeciality<TPlan> : IDtoWithNameAndPlans<TPlan>, IElementWithSpeciality
    where TPlan : PlanBase
{
}
