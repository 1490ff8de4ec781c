/*
 * Marker elite advance for Commissar characters, which the generator gives at creation for the
 * "Commissar" speciality. It can never be bought, because CheckRequirementsWithoutXp is always
 * false. It leaves the results set unchanged, and it limits powers through the "Commissar" filter.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.ow;

internal class CommissarAdvance : SelfSavedEliteAdvance
{
    /// <summary>
    /// A Commissar filter, unlike the "Comrade" filter used by the speciality and sanctioned psyker
    /// advances.
    /// </summary>
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Commissar"];

    public CommissarAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.Commissar, 0, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        return false;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $@"A Commissar character gains access to a special set of Commissar Advances.

Requirements:
{GetRequirementsText(requirementsDataSource)}";
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return @"This Advance is only gained by Commissar characters during character creation";
    }
}
