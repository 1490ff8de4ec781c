using GuiBaseClasses.viewModel;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.talents;

/// <summary>The talents the talents tab shows: every talent of the character's talent sets and, after each specialist
/// talent (the row where a new speciality is entered), the character's own specialities of it.</summary>
public sealed class TalentsToFilterSource : IDataToFilterSource<ITalentWithRequirementsAndAptitudes>
{
    private readonly IUpdateableCharacterTalentSource _talentSource;
    private readonly Character _character;

    public TalentsToFilterSource(IUpdateableCharacterTalentSource talentSource, Character character)
    {
        _talentSource = talentSource;
        _character = character;
    }

    public IEnumerable<ITalentWithRequirementsAndAptitudes> GetDataToFilter()
    {
        foreach (StandaloneTalent talent in _talentSource.AllTalents)
        {
            yield return talent;
            if (talent.IsSpecialist)
            {
                foreach (ExtendedCharacterTalent characterTalent in _character.GetTalentsFromSpecialityGroup(talent.TalentId))
                {
                    yield return characterTalent;
                }
            }
        }
    }
}
