namespace CharacterManagementData.data.dto.choiceResult;

/// <summary>
/// The part of an advance's results the player still has to choose from.
/// </summary>
public class ChoiceResultsChoicesOnlySet
{
    public List<AptitudeBaseData[]> ChoiceAptitudesData { get; set; } = [];

    public List<TalentBaseData[]> ChoiceTalentsData { get; set; } = [];

    public List<SkillBaseData> SpecialitySkillsData { get; set; } = [];

    public bool HasAnyChoiceData() => ChoiceAptitudesData.Count > 0
                                      || ChoiceTalentsData.Count > 0
                                      || SpecialitySkillsData.Count > 0;

    public ChoiceResultsChoicesOnlySet GetDataThatRequiresChoice() => new()
    {
        ChoiceAptitudesData  = [.. ChoiceAptitudesData],
        ChoiceTalentsData    = [.. ChoiceTalentsData],
        SpecialitySkillsData = [.. SpecialitySkillsData]
    };
}
