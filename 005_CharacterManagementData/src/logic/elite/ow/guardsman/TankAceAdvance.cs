/*
 * Configures the hidden Guardsman Tank Ace elite advance for DeactivableHiddenAdvance. It supplies
 * six forced aptitudes including Tech and Willpower, a two-talent option of Lightning Reflexes and
 * Technical Knock, and Push the Limit as the single-talent option.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class TankAceAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// A static list shared across all TankAceAdvance instances.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes = new()
    {
        new AptitudeBaseData(AptitudeType.Agility),
        new AptitudeBaseData(AptitudeType.Fellowship),
        new AptitudeBaseData(AptitudeType.Leadership),
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Tech),
        new AptitudeBaseData(AptitudeType.Willpower)
    };

    public TankAceAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.TankAce,
        requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// Neither talent has a specialization, both pass the same two false flags, and a new array is
    /// built on each call.
    /// </summary>
    protected override TalentBaseData[] GetMultipleTalentsOption() => new[]
    {
        new TalentBaseData("Lightning Reflexes", null, false, false),
        new TalentBaseData("Technical Knock", null, false, false)
    };

    protected override TalentBaseData GetSingleTalentOption() =>
        new TalentBaseData("Push the Limit", null, false, false);
}
