/*
 * Marker elite advance for Storm Trooper characters, which the generator gives at creation for the
 * "Storm Trooper" speciality. It can never be bought, because CheckRequirementsWithoutXp is always
 * false. It leaves the results set unchanged and limits powers through the "Storm Trooper" filter.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.ow;

internal class StormTrooperAdvance : SelfSavedEliteAdvance
{
    /// <summary>
    /// A dedicated filter, unlike the shared "Comrade" filter of the speciality advances.
    /// </summary>
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Storm Trooper"];

    public StormTrooperAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.StormTrooper, 0, requirementsDataSource)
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
        return $@"A Storm Trooper character gains access to a special set of Storm Trooper Advances.

Requirements:
{GetRequirementsText(requirementsDataSource)}";
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return @"This Advance is only gained by Storm Trooper characters during character creation";
    }
}
