/*
 * Describes the Medic speciality as a deactivable, non-hidden advance. It supplies six forced
 * aptitudes plus its own description and requirements text in place of talent options.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class MedicAdvance : DeactivableAdvance
{
    /// <summary>
    /// Static and shared, and handed out by the property below as the same list object.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes =
    [
        new AptitudeBaseData(AptitudeType.Science),
        new AptitudeBaseData(AptitudeType.Humanoids),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Vigilance),
        new AptitudeBaseData(AptitudeType.Ballistic),
        new AptitudeBaseData(AptitudeType.Technical),
    ];

    public MedicAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Medic, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// The description ends with the requirements text and uses \r\n line breaks throughout.
    /// </summary>
    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) =>
        "A Medic character gains access to a special set of Comrade Advances.\r\n\r\nRequirements:\r\n" + GetRequirementsText(requirementsDataSource);

    /// <summary>
    /// The milestone in this text follows the base class's XpThreshold.
    /// </summary>
    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) => $"Reached new {XpThreshold} XP milestone as Guardsman";
}
