/*
 * Marker elite advance that the generator gives to "Sanctioned Psyker" characters, just before the
 * Psyker advance. It can never be bought, because CheckRequirementsWithoutXp is always false. It
 * passes the results set through unchanged. Its "Comrade" power filter is the same one the
 * deactivable speciality advances use.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.ow;

internal class SanctionedPsykerAdvance : SelfSavedEliteAdvance
{
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Comrade"];

    public SanctionedPsykerAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.SanctionedPsyker, 0, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        // Adds no aptitudes, talents or other changes; the caller's set, null included, is
        // returned as is.
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        return false;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $@"A Sanctioned Psyker character gains access to a special set of Comrade Advances.

Requirements:
{GetRequirementsText(requirementsDataSource)}";
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "This Advance is only gained by Sanctioned Psyker characters during character creation";
    }
}
