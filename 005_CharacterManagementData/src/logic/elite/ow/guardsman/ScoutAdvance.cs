/*
 * Configures the hidden Guardsman Scout elite advance for DeactivableHiddenAdvance. It supplies
 * six forced aptitudes, a two-talent option (Sure Strike and Quick Draw) and a single-talent
 * option (Ambush).
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class ScoutAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// A single static list, shared by every instance through ForcedAptitudesAdvanceSpecific.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes = new()
    {
        new AptitudeBaseData(AptitudeType.Agility),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Strength),
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Offence),
        new AptitudeBaseData(AptitudeType.WeaponSkill)
    };

    public ScoutAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Scout,
        requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// Builds a new array on every call, so a caller may alter the result without affecting later
    /// calls.
    /// </summary>
    protected override TalentBaseData[] GetMultipleTalentsOption() => new[]
    {
        new TalentBaseData("Sure Strike", null, false, false),
        new TalentBaseData("Quick Draw", null, false, false)
    };

    protected override TalentBaseData GetSingleTalentOption() => new TalentBaseData("Ambush", null, false, false);
}
