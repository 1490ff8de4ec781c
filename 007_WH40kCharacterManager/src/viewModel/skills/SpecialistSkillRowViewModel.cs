using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.logic.skill.events;

namespace WH40kCharacterManager.viewModel.skills;

/// <summary>The row of a specialist skill where a new speciality of it is entered: the speciality joins the
/// character (unbought) and the skills tab is told, so that it shows a row for it.</summary>
public sealed class SpecialistSkillRowViewModel
{
    private readonly Character _character;
    private readonly ISkillWithAptitudes _skill;
    private readonly ISpecialistSkillEventsNotifier _skillEventsNotifier;

    public SpecialistSkillRowViewModel(Character character, ISkillWithAptitudes skill, ISpecialistSkillEventsNotifier skillEventsNotifier)
    {
        _character = character;
        _skill = skill;
        _skillEventsNotifier = skillEventsNotifier;
    }

    public string Name => _skill.Name;

    public string Aptitudes => $"{_skill.FirstAptitude.Name}, {_skill.SecondAptitude.Name}";

    public bool CanAddSpeciality(string speciality)
        => !string.IsNullOrWhiteSpace(speciality) && _character.GetSkillById(_skill.SkillId, speciality.Trim()) is null;

    public void AddSpeciality(string speciality)
    {
        ExtendedCharacterSkill newSkill = _skill.CreateCharacterSkill(speciality.Trim());
        _character.AddSkill(newSkill);
        _skillEventsNotifier.NotifySpecialistSkillAdded(newSkill);
    }
}
