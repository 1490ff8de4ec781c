/*
 * Describes the Field Chirurgeon elite advance as a hidden, deactivable advance. It passes its
 * type and requirements source to the base class and contributes only data through overrides: six
 * forced aptitudes, a two-talent option and a single talent.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class FieldChirurgeonAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// One static list for all instances; the property below hands out this same object.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes =
    [
        new AptitudeBaseData(AptitudeType.Science),
        new AptitudeBaseData(AptitudeType.Willpower),
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Vigilance),
        new AptitudeBaseData(AptitudeType.Technical),
    ];

    public FieldChirurgeonAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.FieldChirurgeon, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// A fresh array is built per call, with null second arguments and both flags false for each
    /// talent.
    /// </summary>
    protected override TalentBaseData[] GetMultipleTalentsOption() =>
        [
            new TalentBaseData("Jaded", null, false, false),
            new TalentBaseData("Meditation", null, false, false),
        ];

    protected override TalentBaseData GetSingleTalentOption() => new TalentBaseData("Swift Suture", null, false, false);
}
