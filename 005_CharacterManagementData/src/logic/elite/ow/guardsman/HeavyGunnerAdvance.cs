/*
 * Describes the Heavy Gunner speciality as a deactivable advance that is not of the hidden kind.
 * Instead of talent options, it supplies six forced aptitudes and its own description and
 * requirements text.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class HeavyGunnerAdvance : DeactivableAdvance
{
    /// <summary>
    /// A static list shared by all instances and returned as-is by ForcedAptitudesAdvanceSpecific.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes =
    [
        new AptitudeBaseData(AptitudeType.Science),
        new AptitudeBaseData(AptitudeType.Willpower),
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Offence),
        new AptitudeBaseData(AptitudeType.Ballistic),
        new AptitudeBaseData(AptitudeType.Strength),
    ];


    public HeavyGunnerAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.HeavyGunner, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// Uses \r\n line breaks, unlike the \n used in the Guardsman description, and ends with the
    /// requirements text.
    /// </summary>
    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) => 
        "A Heavy Gunner character gains access to a special set of Comrade Advances.\r\n\r\nRequirements:\r\n" + GetRequirementsText(requirementsDataSource);

    /// <summary>
    /// XpThreshold comes from the base class, so the milestone shown follows its value.
    /// </summary>
    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) => $"Reached new {XpThreshold} XP milestone as Guardsman";
}
