/*
 * Describes the Breacher elite advance as a hidden, deactivable advance. It passes its type and
 * requirements source to the base class and adds only data through overrides: six forced
 * aptitudes, a two-talent option and a single talent.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class BreacherAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// One static list shared by every instance and returned as the same object by
    /// ForcedAptitudesAdvanceSpecific.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes =
    [
        new AptitudeBaseData(AptitudeType.Defence),
        new AptitudeBaseData(AptitudeType.Tactical),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Command),
        new AptitudeBaseData(AptitudeType.Strength),
        new AptitudeBaseData(AptitudeType.Technical),
    ];


    public BreacherAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Breacher, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// Resistance is the only talent in this option with a non-null second argument, "Fear"; both
    /// flags stay false.
    /// </summary>
    protected override TalentBaseData[] GetMultipleTalentsOption() =>
        [
            new TalentBaseData("Resistance", "Fear", false, false),
            new TalentBaseData("Technical Knock", null, false, false),
        ];

    protected override TalentBaseData GetSingleTalentOption() => new TalentBaseData("Modify Payload", null, false, false);
}
