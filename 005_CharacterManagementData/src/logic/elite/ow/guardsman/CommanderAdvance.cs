/*
 * Describes the Commander elite advance as a hidden, deactivable advance. Its type and the
 * requirements source go to the base constructor, and overrides supply six forced aptitudes, a
 * two-talent option and a single talent.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class CommanderAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// Shared by all instances as one static list. The property returns this object itself, so
    /// changing the list would change it for every Commander advance.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes =
    [
        new AptitudeBaseData(AptitudeType.Perception),
        new AptitudeBaseData(AptitudeType.Fieldcraft),
        new AptitudeBaseData(AptitudeType.Sociability),
        new AptitudeBaseData(AptitudeType.Intellect),
        new AptitudeBaseData(AptitudeType.Strength),
        new AptitudeBaseData(AptitudeType.Finesse),
    ];

    public CommanderAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Commander, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    protected override TalentBaseData[] GetMultipleTalentsOption() =>
        [
            new TalentBaseData("Air of Authority", null, false, false),
            new TalentBaseData("Combat Formation", null, false, false),
        ];

    /// <summary>
    /// Builds a new TalentBaseData on each call rather than caching one.
    /// </summary>
    protected override TalentBaseData GetSingleTalentOption() => new TalentBaseData("Heroic Inspiration", null, false, false);
}
