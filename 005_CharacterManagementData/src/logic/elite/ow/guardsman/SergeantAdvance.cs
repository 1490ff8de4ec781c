/*
 * Describes the Guardsman Sergeant elite advance on DeactivableAdvance, with description and
 * requirements text tied to XpThreshold. It has seven forced aptitudes, one more than Operator,
 * Scout, Sentry, Sharpshooter, Tank Ace and Weapon Specialist.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class SergeantAdvance : DeactivableAdvance
{
    /// <summary>
    /// Static and shared by all instances; the order here is the order exposed through
    /// ForcedAptitudesAdvanceSpecific.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes = new()
    {
        new AptitudeBaseData(AptitudeType.Defence),
        new AptitudeBaseData(AptitudeType.Fellowship),
        new AptitudeBaseData(AptitudeType.Leadership),
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Strength),
        new AptitudeBaseData(AptitudeType.Toughness),
        new AptitudeBaseData(AptitudeType.WeaponSkill)
    };

    public SergeantAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Sergeant,
        requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) =>
        $"A Sergeant character gains access to a special set of Comrade Advances.\r\n\r\nRequirements:\r\n{GetRequirementsText(requirementsDataSource)}";

    /// <summary>
    /// XpThreshold is read at call time, so the text follows whatever value the base class holds
    /// then.
    /// </summary>
    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
        $"Reached new {this.XpThreshold} XP milestone as Guardsman";
}
