using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.viewModel.talents;

/// <summary>The row of a specialist talent where a new speciality of it is entered: the speciality joins the
/// character (unbought) and the talents tab is told, so that it shows a row for it.</summary>
public sealed class SpecialistTalentRowViewModel
{
    private readonly TalentWithXpCost<ITalentWithRequirementsAndAptitudes> _talent;
    private readonly Character _character;
    private readonly ISpecialistTalentEventsNotifier _talentEventsNotifier;

    public SpecialistTalentRowViewModel(TalentWithXpCost<ITalentWithRequirementsAndAptitudes> talent, Character character,
        ISpecialistTalentEventsNotifier talentEventsNotifier)
    {
        _talent = talent;
        _character = character;
        _talentEventsNotifier = talentEventsNotifier;
    }

    public string Name => _talent.Details.Name;

    public string Aptitudes => $"{_talent.Details.FirstAptitude?.Name}, {_talent.Details.SecondAptitude?.Name}";

    public int XpCost => _talent.XpCost;

    public bool CanAddSpeciality(string speciality)
        => !string.IsNullOrWhiteSpace(speciality) && _character.GetTalentById(_talent.Details.TalentId, speciality.Trim()) is null;

    public void AddSpeciality(string speciality)
    {
        ExtendedCharacterTalent newTalent = _talent.Details.CreateCharacterTalent(speciality.Trim());
        _character.AddTalent(newTalent);
        _talentEventsNotifier.NotifySpecialistTalentAdded(newTalent);
    }
}
