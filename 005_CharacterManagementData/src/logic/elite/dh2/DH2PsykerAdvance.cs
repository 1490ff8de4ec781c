/*
 * Defines the DH2 Psyker elite advance by filling the hooks of PsykerAdvanceBase: extra power
 * filters, the description and requirements text, and three yes/no rules. Two of those rules read
 * the character's creation steps: the background step decides sanctioned status, and the role step
 * decides whether the requirement is remembered.
 */
using System.Collections.Generic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class DH2PsykerAdvance : PsykerAdvanceBase
{
    public DH2PsykerAdvance(IRequirementsDataSource requirementsDataSource) : base(requirementsDataSource)
    {
    }

    protected override IReadOnlyList<string> AdditionalPowerFilters { get; } = new List<string>
        { "Minor", "Sanctic", "Malefic" };

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) =>
        $"Instant Changes:\r\n- Gains the Psyker aptitude and a Psy Rating of 1.\r\n- Can no longer gain the Untouchable elite advance for any reason.\r\n- If the character does not have the Sanctioned trait, he immediately gains 1d10 + 3 Corruption points.\r\n\r\nAdditionally, the character can now purchase Psychic Powers by spending experience points,\r\nand can also purchase Psy Rating advances to increase his Psy Rating.\r\n\r\nRequirements:\r\n{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
        "300 XP, Willpower 40, without Untouchable elite advance";

    protected override bool ShouldBeSanctioned(IRequirementsDataSource requirementsDataSource)
    {
        // Falls back to the BACKGROUND_OBRIVEL step only when no BACKGROUND step exists; if
        // neither exists, the result below is false.
        var creationStep = requirementsDataSource.Character.GetStepByStage(CreationStage.BACKGROUND) ??
                           requirementsDataSource.Character.GetStepByStage(CreationStage.BACKGROUND_OBRIVEL);
        
        return creationStep?.Name.Equals("Adeptus Astra Telepathica") == true;
    }

    protected override bool ShouldGainNewAptitude() => true;
    
    /// <summary>
    /// True only when a ROLE step exists and is not "Mystic"; with no ROLE step, null == false is
    /// false, so a character without a role also gets false.
    /// </summary>
    protected override bool ShouldRequirementBeRemembered(IRequirementsDataSource requirementsDataSource) =>
        requirementsDataSource.Character.GetStepByStage(CreationStage.ROLE)?.Name.Equals("Mystic") == false;
}
