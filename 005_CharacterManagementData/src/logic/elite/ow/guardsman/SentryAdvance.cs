/*
 * Configures the hidden Guardsman Sentry elite advance for DeactivableHiddenAdvance. It supplies
 * six forced aptitudes, a two-talent option of Combat Sense and Weapon Training, and Vigilant as
 * the single-talent option.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class SentryAdvance : DeactivableHiddenAdvance
{
    private static readonly List<AptitudeBaseData> Aptitudes = new()
    {
        new AptitudeBaseData(AptitudeType.BallisticSkill),
        new AptitudeBaseData(AptitudeType.Finesse),
        new AptitudeBaseData(AptitudeType.Intelligence),
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Offence),
        new AptitudeBaseData(AptitudeType.Toughness)
    };

    public SentryAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Sentry,
        requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// Returns a fresh two-element array on each call; Weapon Training carries the "Heavy"
    /// specialization as its second argument, while Combat Sense has none.
    /// </summary>
    protected override TalentBaseData[] GetMultipleTalentsOption() => new[]
    {
        new TalentBaseData("Combat Sense", null, false, false),
        new TalentBaseData("Weapon Training", "Heavy", false, false)
    };

    protected override TalentBaseData GetSingleTalentOption() => new TalentBaseData("Vigilant", null, false, false);
}
