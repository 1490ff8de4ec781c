/*
 * Provides the Psyker elite advance for this rule set on top of PsykerAdvanceBase, adding three
 * power categories and its own description and requirement text. The chosen career decides whether
 * the character counts as sanctioned. That answer in turn decides whether the requirement is
 * remembered.
 */
using System;
using System.Collections.Generic;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.rt2;

public class RT2PsykerAdvance(IRequirementsDataSource requirementsDataSource)
	: PsykerAdvanceBase(requirementsDataSource)
{
    protected override IReadOnlyList<string> AdditionalPowerFilters { get; } = ["Minor", "Sanctic", "Malefic"];
    
    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
	{
		const string gainedPowersDescription =
"Instant Changes:\r\n- Gains the Psyker aptitude and a Psy Rating of 1.\r\n- Can no longer gain the Untouchable elite advance for any reason.\r\n- If the character does not have the Sanctioned trait, he immediately gains 1d10 + 3 Corruption points.\r\n\r\n"
		+"Additionally, the character can now purchase Psychic Powers by spending experience points,\r\nand can also purchase Psy Rating advances to increase his Psy Rating.";
		// The requirements section is appended after the fixed text of gains, as in the other
		// elite advances.
		return gainedPowersDescription + "\r\n\r\nRequirements:\r\n" + GetRequirementsText(requirementsDataSource);
	}

	public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
	{
		return "300 XP, Willpower 40, without Untouchable elite advance";
	}

    protected override bool ShouldBeSanctioned(IRequirementsDataSource requirementsDataSource)
        => requirementsDataSource.Character.GetStepByStage(CreationStage.CareerTypesAndCareers)?.Name.Equals("Astropath") ?? false;

    /// <summary>
    /// Always true, so this variant grants a new aptitude, which the description names as Psyker.
    /// </summary>
    protected override bool ShouldGainNewAptitude() => true;

    protected override bool ShouldRequirementBeRemembered(IRequirementsDataSource requirementsDataSource)
        => !ShouldBeSanctioned(requirementsDataSource);
}
