/*
 * Configures the hidden Guardsman Sharpshooter elite advance for DeactivableHiddenAdvance. It
 * supplies six forced aptitudes, a two-talent option of Heightened Senses (Sight) and Deadeye
 * Shot, and Lasgun Volley as the single-talent option.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class SharpshooterAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// One static list is shared by every instance through ForcedAptitudesAdvanceSpecific, so
    /// modifying it would change it for all characters.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes = new()
    {
        new AptitudeBaseData(AptitudeType.Agility),
        new AptitudeBaseData(AptitudeType.BallisticSkill),
        new AptitudeBaseData(AptitudeType.Fellowship),
        new AptitudeBaseData(AptitudeType.Finesse),
        new AptitudeBaseData(AptitudeType.Offence),
        new AptitudeBaseData(AptitudeType.Perception)
    };

    public SharpshooterAdvance(IRequirementsDataSource requirementsDataSource) : base(
        EliteAdvanceType.Sharpshooter, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    protected override TalentBaseData[] GetMultipleTalentsOption() => new[]
    {
        new TalentBaseData("Heightened Senses", "Sight", false, false),
        new TalentBaseData("Deadeye Shot", null, false, false)
    };

    /// <summary>
    /// Creates a new TalentBaseData on each call rather than sharing one instance.
    /// </summary>
    protected override TalentBaseData GetSingleTalentOption() =>
        new TalentBaseData("Lasgun Volley", null, false, false);
}
