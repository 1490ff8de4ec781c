/*
 * Lays out one column in a fixed order: description, then the choice lists per element kind,
 * speciality boxes, disorder box, bonus picker and points control. Forced elements are kept apart
 * from the picks. ChoiceErrors reads only the speciality and disorder boxes, and text changes in
 * those boxes raise ChoiceMayBeCompleted. ApplyChanges writes the specialities into their elements
 * and assembles the stage output from the forced elements plus the picked entries. Control,
 * ChoiceErrors and ApplyChanges are virtual so a stage can replace them.
 */
using CharacterData.data;
using CharacterData.data.dto;
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.common;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.points.generation;
using GuiBaseClasses;
using WH40kCharacterManager.gui.common.points;
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.gui.characterCreation.common;

/// <summary>
/// One step offered at a creation stage: its description, a list for each choice the step asks for, a box for each
/// speciality to give and the bonus to pick; applying the choices gives the stage's output, with the random mutation and
/// malignancy the step gives rolled by the creation's character generator.
/// </summary>
public class CommonCreationStepGuiManager
{
    private const string SpecialityError = "Provide the specialities";
    private const string DisorderError = "Provide the disorder in the form shown";

    private readonly CreationStage _stage;
    private readonly CharacterGenerator _characterGenerator;
    /// <summary>
    /// Every choice list of every kind is held in this one list; Chosen&lt;T&gt; sorts the picks by
    /// their type.
    /// </summary>
    private readonly List<ComboBox> _choiceBoxes = [];
    private readonly List<(TextBox box, IElementWithEditableSpeciality element)> _specialityBoxes = [];
    /// <summary>
    /// These are null when the step offers no bonus choice or no disorder to give.
    /// </summary>
    private readonly ComboBox? _bonusBox;
    private readonly TextBox? _disorderBox;
    private readonly ICreationPointsGuiManager _pointsManager;
    private readonly TableLayoutPanel _control;

    /// <summary>
    /// Forced elements of each kind, copied from the step's managers; picked ones are added only in
    /// ApplyChanges.
    /// </summary>
    private readonly List<AptitudeBaseData> _aptitudes;
    private readonly List<IOneOrMoreTalents> _talents;
    private readonly List<SkillBaseData> _skills;
    private readonly List<TraitBaseData> _traits;
    private readonly List<CharacteristicModifierData> _modifiers;

    public CommonCreationStepGuiManager(CommonCreationStepChoicesSet step, CreationStage stage, CharacterGenerator characterGenerator)
    {
        Step = step;
        _stage = stage;
        _characterGenerator = characterGenerator;
        _aptitudes = [.. step.AptitudeManager.ForcedElements];
        _talents = [.. step.TalentManager.ForcedElements];
        _skills = [.. step.SkillManager.ForcedElements];
        _traits = [.. step.TraitManager.ForcedElements];
        _modifiers = [.. step.CharacteristicModifierManager.ForcedElements];

        _control = new TableLayoutPanel { AutoSize = true, ColumnCount = 1 };
        var description = GetDescriptionLabel();
        _control.Controls.Add(description);
        AddChoices(step.AptitudeManager, _aptitudes, "Aptitude");
        AddChoices(step.TalentManager, _talents, "Talent");
        AddChoices(step.SkillManager, _skills, "Skill");
        AddChoices(step.TraitManager, _traits, "Trait");
        AddChoices(step.CharacteristicModifierManager, _modifiers, "Characteristic");
        // Skill and talent speciality elements are joined through their shared interface. Only
        // editable ones get a box, and each box edits its own element.
        foreach (var element in step.SkillManager.SpecialityElements.Cast<IElementWithSpeciality>()
                     .Concat(step.TalentManager.SpecialityElements).OfType<IElementWithEditableSpeciality>())
        {
            var box = new TextBox { Width = 200, Font = ResourceManager.StandardFont };
            // Typing raises ChoiceMayBeCompleted so listeners can read ChoiceErrors again.
            box.TextChanged += (_, _) => TriggerChoiceMayBeCompleted();
            _specialityBoxes.Add((box, element));
            _control.Controls.Add(GuiUtils.GetLeftAnchorLabel($"Speciality of {element.Label}:"));
            _control.Controls.Add(box);
        }

        if (step.RestrictionsForDisorderToChoose is { } restrictions)
        {
            _disorderBox = new TextBox { Width = 300, Font = ResourceManager.StandardFont };
            _disorderBox.TextChanged += (_, _) => TriggerChoiceMayBeCompleted();
            _control.Controls.Add(GuiUtils.GetLeftAnchorLabel($"Disorder: {restrictions.Hint}"));
            _control.Controls.Add(_disorderBox);
        }

        if (step.BonusChoices is { Count: > 0 })
        {
            _bonusBox = NewComboBox(step.BonusChoices);
            _bonusBox.SelectedIndexChanged += (_, _) => description.Text = DescriptionText();
            // The text is set again now that _bonusBox exists: the label was first filled with a
            // null bonus index, and the box starts on index 0.
            description.Text = DescriptionText();
            _control.Controls.Add(GuiUtils.GetLeftAnchorLabel("Bonus:"));
            _control.Controls.Add(_bonusBox);
        }

        // Every step gets a points manager, but only one with a choice adds a control; the others
        // give points with nothing shown.
        _pointsManager = GetPointsManager(step.CreationPointsData);
        if (_pointsManager is ICreationPointsGuiManagerWithChoice withChoice)
        {
            _control.Controls.Add(withChoice.PointsControl);
        }
    }

    public CommonCreationStepChoicesSet Step { get; }

    public string Name => Step.Name;

    public virtual Control Control => _control;

    /// <summary>
    /// Gives at most one error. A blank speciality box comes first. Otherwise the trimmed disorder
    /// text is checked against the step's restrictions, and no disorder box means no error.
    /// Example: all specialities filled and a disorder the restrictions reject gives only
    /// DisorderError. The choice lists aren't checked, since each always has an entry picked.
    /// </summary>
    public virtual IEnumerable<string> ChoiceErrors =>
        _specialityBoxes.Any(b => string.IsNullOrWhiteSpace(b.box.Text)) ? [SpecialityError]
        : _disorderBox is null || Step.RestrictionsForDisorderToChoose!.IsAllowed(_disorderBox.Text.Trim()) ? [] : [DisorderError];

    public event EventHandler? ChoiceMayBeCompleted;

    public virtual ChosenCreationStageOutput ApplyChanges()
    {
        // The specialities are written into the step's own elements first, because those same
        // elements go into the talent and skill output below.
        foreach (var (box, element) in _specialityBoxes)
        {
            element.Speciality = box.Text.Trim();
        }

        // The stage label is looked up from the stage passed to the constructor. All
        // SpecialityElements of both managers are included, editable or not. A mutation roll type
        // other than NONE adds one mutation id, and a step that gives a malignancy adds one id
        // when the generator returns one. The generator is asked anew on each call. The XP cost is
        // picked by the bonus index, or 0 without a bonus box: costs 100 and 200 with the second
        // bonus give 200. No costs, or an index past the end, give 0.
        return new ChosenCreationStageOutput(CreationStep.StagesDictionary[_stage],
            [Step.GetChosenStepBaseData(_bonusBox?.SelectedIndex)],
            _aptitudes.Concat(Chosen<AptitudeBaseData>()),
            _talents.Concat(Chosen<IOneOrMoreTalents>()).Concat(Step.TalentManager.SpecialityElements),
            _skills.Concat(Chosen<SkillBaseData>()).Concat(Step.SkillManager.SpecialityElements),
            _traits.Concat(Chosen<TraitBaseData>()),
            _modifiers.Concat(Chosen<CharacteristicModifierData>()),
            _disorderBox is null ? [] : [new Disorder(_disorderBox.Text.Trim())],
            Step.MutationRollType == RollType.NONE ? [] : [_characterGenerator.GetRandomMutation().Id],
            Step.GivesRandomMalignancy && _characterGenerator.GetRandomMalignancy() is { } malignancy ? [malignancy.Id] : [],
            [Step.AlternativeCharacteristicModifierForTalent], [Step.AlternativeCharacteristicModifierForSkill],
            _pointsManager.GetCorruptionPoints(), _pointsManager.GetInsanityPoints(),
            Step.XpCosts?.ElementAtOrDefault(_bonusBox?.SelectedIndex ?? 0) ?? 0, Step.FateModifier ?? 0, Step.WoundsModifier ?? 0,
            Step.RestrictOtherStepChoicesData);
    }

    /// <summary>
    /// The label wraps at 560 pixels; a height of 0 in MaximumSize leaves its height unbounded.
    /// </summary>
    protected Label GetDescriptionLabel()
    {
        var label = GuiUtils.GetLeftAnchorLabel(DescriptionText());
        label.MaximumSize = new Size(560, 0);
        label.AutoSize = true;
        return label;
    }

    /// <summary>
    /// Joins the name, the chosen bonus and the additional text, one per line. Blank parts are
    /// dropped and a repeated part appears once, so a bonus equal to the name adds no line.
    /// </summary>
    private string DescriptionText() => string.Join(Environment.NewLine,
        new[] { Step.Name, Step.GetChosenStepBaseData(_bonusBox?.SelectedIndex).Bonus, Step.Additional }.Where(t => !string.IsNullOrWhiteSpace(t)).Distinct());

    protected void TriggerChoiceMayBeCompleted() => ChoiceMayBeCompleted?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Collects the picks from all choice lists and keeps only those whose picked item is a T.
    /// </summary>
    private IEnumerable<T> Chosen<T>() => _choiceBoxes.Select(c => c.SelectedItem).OfType<T>();

    /// <summary>
    /// Each group in the manager's ChoiceElements gets its own list, shown by Label. The forced
    /// elements get one plain line, such as "Talents: A, B", and no line when there are none.
    /// </summary>
    private void AddChoices<T>(ElementsToReceiveManager<T> manager, List<T> forced, string kind) where T : IElementWithLabel
    {
        foreach (var choice in manager.ChoiceElements)
        {
            var box = NewComboBox(choice.Cast<object>().ToList());
            box.DisplayMember = nameof(IElementWithLabel.Label);
            _choiceBoxes.Add(box);
            _control.Controls.Add(GuiUtils.GetLeftAnchorLabel($"{kind} to choose:"));
            _control.Controls.Add(box);
        }

        if (forced.Count > 0)
        {
            _control.Controls.Add(GuiUtils.GetLeftAnchorLabel($"{kind}s: " + string.Join(", ", forced.Select(e => e.Label))));
        }
    }

    /// <summary>
    /// The points generator is built from the fixed points and roll type. The choice type selects
    /// which points the manager gives, and any other value gives an empty manager.
    /// </summary>
    private static ICreationPointsGuiManager GetPointsManager(CreationPointsData points)
    {
        var generator = new CreationPointsGeneratorFactory().GetGenerator(points.FixedPoints, points.PointsRollType);
        return points.PointsChoiceType switch
        {
            PointsChoiceType.CORRUPTION => new CreationPointsGuiManagerWithCorruption(generator),
            PointsChoiceType.INSANITY => new CreationPointsGuiManagerWithInsanity(generator),
            PointsChoiceType.BOTH => new CreationPointsGuiManagerWithBothPoints(generator),
            PointsChoiceType.CHOICE => new CreationPointsGuiManagerWithChoice(generator, "Points to gain:"),
            _ => new EmptyCreationPointsGuiManager()
        };
    }

    /// <summary>
    /// Each list is a read-only drop-down that starts on its first item, so items must not be
    /// empty: index 0 of an empty box throws.
    /// </summary>
    private static ComboBox NewComboBox<T>(IReadOnlyList<T> items)
    {
        var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, Font = ResourceManager.StandardFont };
        foreach (var item in items)
        {
            box.Items.Add(item!);
        }
        box.SelectedIndex = 0;
        return box;
    }
}
