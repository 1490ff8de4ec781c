/*
 * Describes the Guardsman Operator elite advance on top of DeactivableAdvance. It supplies six
 * forced aptitudes plus description and requirements text, both built around the base class's
 * XpThreshold.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class OperatorAdvance : DeactivableAdvance
{
    /// <summary>
    /// Static and shared: every OperatorAdvance returns this same list instance, so a change made
    /// through ForcedAptitudesAdvanceSpecific would affect all of them.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes = new()
    {
        new AptitudeBaseData(AptitudeType.Agility),
        new AptitudeBaseData(AptitudeType.BallisticSkill),
        new AptitudeBaseData(AptitudeType.Fellowship),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Intelligence),
        new AptitudeBaseData(AptitudeType.Tech)
    };

    public OperatorAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Operator,
        requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// The requirements text is appended last, so it reflects XpThreshold at the time of the call.
    /// </summary>
    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) =>
        $"An Operator character gains access to a special set of Comrade Advances.\r\n\r\nRequirements:\r\n{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
        $"Reached new {this.XpThreshold} XP milestone as Guardsman";
}
