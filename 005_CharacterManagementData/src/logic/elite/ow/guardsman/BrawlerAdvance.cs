/*
 * Describes the Brawler elite advance as a hidden, deactivable advance that holds only data. The
 * constructor passes its advance type and the requirements source to the base class. Three
 * overrides supply six forced aptitudes, a pair of talents and a single talent for the base class
 * to use.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.elite.ow.guardsman;

internal class BrawlerAdvance : DeactivableHiddenAdvance
{
    /// <summary>
    /// Static and readonly, so every Brawler instance shares this one list, and the property below
    /// returns that same object rather than a copy.
    /// </summary>
    private static readonly List<AptitudeBaseData> Aptitudes =
    [
        new AptitudeBaseData(AptitudeType.Defence),
        new AptitudeBaseData(AptitudeType.Tactical),
        new AptitudeBaseData(AptitudeType.Offence),
        new AptitudeBaseData(AptitudeType.Agility),
        new AptitudeBaseData(AptitudeType.Strength),
        new AptitudeBaseData(AptitudeType.Finesse)
    ];

    public BrawlerAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Brawler, requirementsDataSource)
    {
    }

    protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

    /// <summary>
    /// A new array is built on each call; both talents pass null as the second argument and false
    /// for both flags.
    /// </summary>
    protected override TalentBaseData[] GetMultipleTalentsOption() =>
        [
            new TalentBaseData("Ambidextrous", null, false, false),
            new TalentBaseData("Street Fighting", null, false, false),
        ];

    protected override TalentBaseData GetSingleTalentOption() => new TalentBaseData("Pugilist", null, false, false);
}
