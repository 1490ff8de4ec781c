/*
 * Describes the Master of Ordnance elite advance as a hidden, deactivable advance. It passes its
 * type and requirements source to the base class and adds data through overrides: six forced
 * aptitudes, a two-talent option and a single talent.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class MasterOfOrdnanceAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// All instances share this single static list, and the property below returns it uncopied.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes =
    [
        new AptitudeBaseData(AptitudeType.Defence),
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Sociability),
        new AptitudeBaseData(AptitudeType.Offence),
        new AptitudeBaseData(AptitudeType.Ballistic),
    ];

    public MasterOfOrdnanceAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.MasterOfOrdnance, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// Air of Authority is also offered by the Commander advance; a new array is built per call.
    /// </summary>
    protected override TalentBaseData[] GetMultipleTalentsOption() =>
        [
            new TalentBaseData("Air of Authority", null, false, false),
            new TalentBaseData("Combat Sense", null, false, false),
        ];

    protected override TalentBaseData GetSingleTalentOption() => new TalentBaseData("Calculated Barrage", null, false, false);
}
