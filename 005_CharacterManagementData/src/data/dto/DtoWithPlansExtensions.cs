/*
 * Compares two collections of named DTOs that carry plans, ignoring entries that are neither
 * bought nor planned, and ignoring the order of the input. Each public overload passes both sides
 * through a private helper that filters and sorts them, then compares the results pairwise with
 * SequenceEqual, using the elements' own equality. The speciality overload sorts with
 * ElementWithSpecialityComparer instead of by name alone.
 */
using CharacterManagementData.data.plans;
using CharacterData.data;

namespace CharacterManagementData.data.dto;

public static class DtoWithPlansExtensions
{
    public static bool SequenceWithPlansEqual<TPlan>(this IEnumerable<IDtoWithNameAndPlans<TPlan>> dtos, IEnumerable<IDtoWithNameAndPlans<TPlan>> otherDtos)
        where TPlan : PlanBase
    {
        return dtos.GetDtosThatAreBoughtOrHavePlans().SequenceEqual(otherDtos.GetDtosThatAreBoughtOrHavePlans());
    }

    public static bool SequenceWithPlansEqual<TPlan>(this IEnumerable<IDtoWithNamePlansAndSpeciality<TPlan>> dtos, IEnumerable<IDtoWithNamePlansAndSpeciality<TPlan>> otherDtos)
        where TPlan : PlanBase
    {
        return dtos.GetDtosThatAreBoughtOrHavePlans().SequenceEqual(otherDtos.GetDtosThatAreBoughtOrHavePlans());
    }

    private static IEnumerable<IDtoWithNameAndPlans<TPlan>> GetDtosThatAreBoughtOrHavePlans<TPlan>(this IEnumerable<IDtoWithNameAndPlans<TPlan>> dtos)
        where TPlan : PlanBase
    {
        // An entry with IsBought false and an empty Plans list is dropped, so an extra unbought,
        // unplanned entry on one side still compares equal. OrderBy is stable, so entries sharing
        // a name keep their input order.
        return dtos.Where(dto => dto.IsBought || dto.Plans.Count != 0)
                   .OrderBy(a => a.Name);
    }

    private static IEnumerable<IDtoWithNamePlansAndSpeciality<TPlan>> GetDtosThatAreBoughtOrHavePlans<TPlan>(this IEnumerable<IDtoWithNamePlansAndSpeciality<TPlan>> dtos)
        where TPlan : PlanBase
    {
        return dtos.Where(dto => dto.IsBought || dto.Plans.Count != 0)
                   .OrderBy(a => a, ElementWithSpecialityComparer.Instance);
    }
}
