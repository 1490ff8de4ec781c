/*
 * Collects the choices still open after an advance, reports whether any remain and copies them.
 */
using CharacterData.data.enums;

namespace CharacterManagementData.data.dto.choiceResult;

/// <summary>
/// The part of an advance's results the player still has to choose from.
/// </summary>
public class ChoiceResultsChoicesOnlySet
{
    public List<AptitudeBaseData[]> ChoiceAptitudesData { get; set; } = [];

    public List<TalentBaseData[]> ChoiceTalentsData { get; set; } = [];

    public List<SkillBaseData> SpecialitySkillsData { get; set; } = [];

    public IReadOnlyList<long> ChoiceCharacteristicsData { get; set; } = [];

    public List<EliteAdvanceType> ChoiceEliteAdvancesData { get; set; } = [];

    /// <summary>
    /// True when any of the five lists is non-empty; if all are empty, nothing remains to choose.
    /// </summary>
    public bool HasAnyChoiceData() => ChoiceAptitudesData.Count > 0
                                      || ChoiceTalentsData.Count > 0
                                      || SpecialitySkillsData.Count > 0
                                      || ChoiceCharacteristicsData.Count > 0
                                      || ChoiceEliteAdvancesData.Count > 0;

    /// <summary>
    /// Returns new lists holding the same elements, so adding to or removing from the copy leaves
    /// this set unchanged. The inner arrays and items are shared.
    /// </summary>
    public ChoiceResultsChoicesOnlySet GetDataThatRequiresChoice() => new()
    {
        ChoiceAptitudesData  = [.. ChoiceAptitudesData],
        ChoiceTalentsData    = [.. ChoiceTalentsData],
        SpecialitySkillsData = [.. SpecialitySkillsData],
        ChoiceCharacteristicsData = [.. ChoiceCharacteristicsData],
        ChoiceEliteAdvancesData = [.. ChoiceEliteAdvancesData]
    };
}
