/*
 * Describes the Guardsman Weapon Specialist elite advance on DeactivableAdvance. It supplies six
 * forced aptitudes plus description and requirements text built like the Operator and Sergeant
 * ones, with XpThreshold taken from the base class.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class WeaponSpecialistAdvance : DeactivableAdvance
{
    /// <summary>
    /// A shared static list; every instance returns this same object from
    /// ForcedAptitudesAdvanceSpecific.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes = new()
    {
        new AptitudeBaseData(AptitudeType.Agility),
        new AptitudeBaseData(AptitudeType.BallisticSkill),
        new AptitudeBaseData(AptitudeType.Fellowship),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Finesse),
        new AptitudeBaseData(AptitudeType.WeaponSkill)
    };

    public WeaponSpecialistAdvance(IRequirementsDataSource requirementsDataSource) : base(
        EliteAdvanceType.WeaponSpecialist, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// The requirements text is embedded at the end of the description, so both show the same XP
    /// milestone.
    /// </summary>
    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) =>
        $"A Weapon Specialist character gains access to a special set of Comrade Advances.\r\n\r\nRequirements:\r\n{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
        $"Reached new {this.XpThreshold} XP milestone as Guardsman";
}
