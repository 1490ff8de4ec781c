using CharacterManagementData.io.skill;
using GuiBaseClasses.viewModel;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.viewModel.skills;

/// <summary>The skills the skills tab shows: every skill of the game and, after each specialist skill (the row
/// where a new speciality is entered), the character's own specialities of it.</summary>
public sealed class SkillsToFilterSource : IDataToFilterSource<ISkillWithAptitudes>
{
    private readonly ISkillSource<ISkillWithAptitudes> _skillSource;
    private readonly Character _character;

    public SkillsToFilterSource(ISkillSource<ISkillWithAptitudes> skillSource, Character character)
    {
        _skillSource = skillSource;
        _character = character;
    }

    public IEnumerable<ISkillWithAptitudes> GetDataToFilter()
    {
        foreach (ISkillWithAptitudes skill in _skillSource.GetAllSkills())
        {
            yield return skill;
            if (skill.IsSpecialist)
            {
                foreach (ExtendedCharacterSkill characterSkill in _character.GetSkillsFromSpecialityGroup(skill.SkillId))
                {
                    yield return characterSkill;
                }
            }
        }
    }
}
