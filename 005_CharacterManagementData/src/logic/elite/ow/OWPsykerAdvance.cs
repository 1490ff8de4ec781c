/*
 * Psyker advance used here. It can never be bought, since CheckRequirementsWithoutXp is always
 * false, so characters get it at creation, as the generator does for Sanctioned Psykers.
 * Sanctioned status depends on the creation speciality step being named "Sanctioned Psyker". No
 * new aptitude is granted. The requirement is remembered only for characters who are not
 * sanctioned.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow;

public class OWPsykerAdvance : PsykerAdvanceBase
{
    /// <summary>
    /// No filters are added beyond those of the base.
    /// </summary>
    protected override IReadOnlyList<string> AdditionalPowerFilters { get; } = [];

    public OWPsykerAdvance(IRequirementsDataSource requirementsDataSource)
        : base(requirementsDataSource, null)
    {
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        return false;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $@"Instant Changes:
- Gains the Psyker aptitude and a Psy Rating of 1.
- Can no longer gain the Untouchable elite advance for any reason.
- If the character does not have the Sanctioned trait, he immediately gains 1d10 + 3 Corruption points.

Additionally, the character can now purchase Psychic Powers by spending experience points,
and can also purchase Psy Rating advances to increase his Psy Rating.

Requirements:
{GetRequirementsText(requirementsDataSource)}";
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "Sanctioned Psyker Speciality";
    }

    protected override bool ShouldBeSanctioned(IRequirementsDataSource requirementsDataSource)
    {
        // A missing speciality step yields false through ?? and so counts as unsanctioned.
        return requirementsDataSource.Character.GetStepByStage(CreationStage.Speciality)?.Name.Equals("Sanctioned Psyker") ?? false;
    }

    protected override bool ShouldGainNewAptitude()
    {
        return false;
    }

    protected override bool ShouldRequirementBeRemembered(IRequirementsDataSource requirementsDataSource)
    {
        // The inverse of ShouldBeSanctioned: a "Sanctioned Psyker" character doesn't have the
        // requirement remembered, and any other psyker does.
        return !ShouldBeSanctioned(requirementsDataSource);
    }
}
