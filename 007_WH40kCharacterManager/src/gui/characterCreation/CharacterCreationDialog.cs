using CharacterData.data.dto;
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.builder;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using GuiBaseClasses;
using WH40kCharacterManager.gui.characterCreation.DH;
using WH40kCharacterManager.gui.characterCreation.common;
using WH40kCharacterManager.gui.characterCreation.end;
using WH40kCharacterManager.gui.characterCreation.events;
using WH40kCharacterManager.gui.characterCreation.state.common;
using WH40kCharacterManager.gui.characterCreation.type;
using WH40kCharacterManager.gui.characterCreation.woundsAndFate;
using WH40kCharacterManager.logic.creation;
using WH40kCharacterManager.logic.divination;
using WH40kCharacterManager.viewModel.creation;

namespace WH40kCharacterManager.gui.characterCreation;

/// <summary>
/// The "New character" dialog: the player picks a creation type, then goes through its stages (name,
/// characteristics, the stages of the type, wounds and fate points, summary); the last one makes and saves the
/// character and closes the dialog.
/// </summary>
public sealed partial class CharacterCreationDialog : Form
{
    private readonly CreationTypeComponentsSet _componentsSet;
    private readonly Func<ICreationTypeBuilder, CreationContext> _creationContextFactory;
    private readonly IReadOnlyCollection<string> _existingCharacterNames;
    private readonly IEndCharacterCreationStrategyFactory _endStrategyFactory;
    private readonly CreationEventsManager _events = new();
    /// <summary>
    /// Remembers the accepted step per stage. Going back reselects it, and the wounds and fate
    /// stage reads fate thresholds from it. Cleared on reset.
    /// </summary>
    private readonly Dictionary<CreationStage, CommonCreationStepChoicesSet> _chosenSteps = [];

    /// <summary>
    /// Null until Start is clicked and again after a reset; the button handlers do nothing while it
    /// is null.
    /// </summary>
    private CreationContext? _context;
    /// <summary>
    /// Set by whichever stage control was built last and run by Next. An empty result means the
    /// stage was accepted. Advancing fires CreationStageChanged, which builds the next stage and
    /// replaces this delegate while the old one is still running.
    /// </summary>
    private Func<IReadOnlyCollection<string>> _applyStage = () => [];
    /// <summary>
    /// Set only when creation finishes; otherwise closing uses the abandon strategy.
    /// </summary>
    private IEndCharacterCreationStrategy? _finishStrategy;
    /// <summary>
    /// Kept across stages and resets, so going back to Identity shows the accepted name again.
    /// </summary>
    private string _characterName = string.Empty;
    /// <summary>
    /// Only the first display of the characteristics rolls; later displays keep the rolled values.
    /// </summary>
    private bool _characteristicsShown;

    public CharacterCreationDialog(CreationTypeComponentsSet componentsSet,
        Func<ICreationTypeBuilder, CreationContext> creationContextFactory,
        IReadOnlyCollection<string> existingCharacterNames,
        IEndCharacterCreationStrategyFactory endStrategyFactory)
    {
        // Must run first: it creates the controls used below.
        InitializeComponent();

        _componentsSet = componentsSet;
        _creationContextFactory = creationContextFactory;
        _existingCharacterNames = existingCharacterNames;
        _endStrategyFactory = endStrategyFactory;

        foreach (var component in componentsSet.Components)
        {
            _typePanel.Controls.Add(component.Control);
        }
        // Added after the type components so Start comes last in the flow.
        _typePanel.Controls.Add(_startButton);

        _events.NewCreationPanelRequested += ShowPanel;
        _events.SetupSummaryPanelRequested += panel =>
        {
            ShowPanel(panel);
            // Set after ShowPanel, which resets the text to "Next".
            _nextButton.Text = "Create";
        };
        _events.CreationTypeReset += ResetCreationType;
        _events.CharacterCreationFinished += character =>
        {
            // Must be set before Close so HandleFormClosing uses the finish strategy.
            _finishStrategy = _endStrategyFactory.GetFinishCreationStrategy(character);
            Close();
        };
        _events.CreationTypeChoiceAbandoned += Close;
    }

    private void HandleStartButtonClicked(object? sender, EventArgs e)
    {
        var builder = _componentsSet.CreationTypeProvider.ChosenCreationTypeBuilder;
        if (builder is null) return;

        _context = _creationContextFactory(builder);
        // Each stage change rebuilds the stage panel and replaces _applyStage.
        _context.CreationStageChanged += (_, stage) => ShowStage(stage);
        _typePanel.Enabled = false;
        _backButton.Enabled = _nextButton.Enabled = true;
        ShowStage(_context.CurrentStage);
    }

    private void HandleBackButtonClicked(object? sender, EventArgs e)
    {
        if (_context is null) return;

        // Back from the first stage returns to the choice of creation type.
        if (_context.CurrentStage == _context.Stages[0])
        {
            _events.HandleCreationTypeReset();
            return;
        }
        _context.HandlePreviousCreationStage();
    }

    private async void HandleNextButtonClicked(object? sender, EventArgs e)
    {
        if (_context is null) return;

        var errors = _applyStage();
        _errorLabel.Text = string.Join(" ", errors);
        // With no errors and no CharacterCreation, the stage has already moved on through
        // CreationStageChanged.
        if (errors.Count > 0 || _context.CharacterCreation is null) return;

        // Both buttons stay disabled during the await, so creation cannot be started twice or left
        // midway.
        _backButton.Enabled = _nextButton.Enabled = false;
        _errorLabel.Text = "Creating the character...";
        var character = await _context.CharacterCreation;
        _events.HandleCharacterCreationFinished(character);
    }

    /// <summary>
    /// Any close without a finished character, including the window's close button, goes to the
    /// abandon strategy. The strategy gets the event args and so may cancel the close.
    /// </summary>
    private void HandleFormClosing(object? sender, FormClosingEventArgs e) =>
        (_finishStrategy ?? _endStrategyFactory.GetAbandonCreationStrategy()).HandleCharacterCreationEnd(e);

    private void ResetCreationType()
    {
        _context = null;
        _chosenSteps.Clear();
        _characteristicsShown = false;
        _stagePanel.Controls.Clear();
        _typePanel.Enabled = true;
        _backButton.Enabled = _nextButton.Enabled = false;
        _errorLabel.Text = string.Empty;
    }

    private void ShowPanel(UserControl panel)
    {
        _stagePanel.Controls.Clear();
        panel.Dock = DockStyle.Fill;
        _stagePanel.Controls.Add(panel);
        _errorLabel.Text = string.Empty;
        _nextButton.Text = "Next";
    }

    private void ShowStage(CreationStage stage)
    {
        if (stage == CreationStage.StepChoiceSummary)
        {
            // On the summary, Next only advances. The creation, if the context then provides one,
            // is awaited in HandleNextButtonClicked.
            _applyStage = () => Advance(_context!.HandleNextCreationStage);
            _events.HandleSetupSummaryPanelRequested(new SummaryPanel(_context!.CreationStepsStorage, _characterName));
            return;
        }

        var page = new UserControl { AutoScroll = true };
        page.Controls.Add(stage switch
        {
            CreationStage.Identity => GetNameControl(),
            CreationStage.CHARACTERISTICS => GetCharacteristicsControl(),
            CreationStage.WOUNDS_AND_FATE_POINTS => GetWoundsAndFateControl(),
            _ => GetStepsControl(stage)
        });
        _events.HandleNewCreationPanelRequested(page);
    }

    /// <summary>
    /// Adapts an action to the _applyStage shape; it never reports errors.
    /// </summary>
    private static IReadOnlyCollection<string> Advance(Action next)
    {
        next();
        return [];
    }

    private Control GetNameControl()
    {
        var viewModel = new ProvideNameViewModel(_context!, _existingCharacterNames);
        var nameBox = new TextBox { Width = 300, Font = ResourceManager.StandardFont, Text = _characterName };
        nameBox.TextChanged += (_, _) => viewModel.HandleNameProvided(nameBox.Text.Trim());
        // Reports the remembered name at once, so coming back with a valid name needs no edit.
        viewModel.HandleNameProvided(_characterName);
        _applyStage = () =>
        {
            viewModel.HandleNextButtonClicked();
            // The view model leaves Identity only for an accepted name, so still being on Identity
            // means rejection.
            if (_context!.CurrentStage == CreationStage.Identity) return ["Give a name no other character has."];
            _characterName = nameBox.Text.Trim();
            return [];
        };

        return Column(GuiUtils.GetLeftAnchorLabel("Name of the character:"), nameBox);
    }

    private Control GetCharacteristicsControl()
    {
        var viewModel = new GenerateCharacteristicsViewModel(_context!);
        var storage = viewModel.CharacteristicsGenerationStorage;
        var table = new TableLayoutPanel { AutoSize = true, ColumnCount = 3 };
        for (var column = 0; column < table.ColumnCount; column++) table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        var controls = storage.CreationManagers.Values
            .Select((manager, row) => CharacteristicControls.CreateAndAddToLayout(table.Controls, manager, row)).ToList();
        var description = GuiUtils.GetLeftAnchorLabel(string.Empty);
        // A height of 0 means no height limit, so the label wraps at 560 pixels.
        description.MaximumSize = new Size(560, 0);
        var randomButton = new RadioButton { Text = "Random", AutoSize = true, Checked = !storage.ExternalSource };
        var externalButton = new RadioButton { Text = "External", AutoSize = true, Checked = storage.ExternalSource };
        var rollButton = new Button { Text = "Roll again", AutoSize = true, Enabled = !storage.ExternalSource };

        void ShowSource(bool isRandom, bool roll)
        {
            storage.ExternalSource = !isRandom;
            rollButton.Enabled = isRandom;
            description.Text = viewModel.GetGenerationDescription(isRandom);
            foreach (var characteristic in controls)
            {
                if (roll) characteristic.GenerateRandomValue();
                characteristic.UpdateRollValueInUi(isRandom);
                characteristic.UpdateFullValueLabel();
            }
        }

        // Only this button is subscribed, but its CheckedChanged fires on both switches. Switching
        // to Random rolls again; switching to External does not.
        randomButton.CheckedChanged += (_, _) => ShowSource(randomButton.Checked, randomButton.Checked);
        rollButton.Click += (_, _) => ShowSource(true, true);
        // Rolls only for a random source shown for the first time.
        ShowSource(!storage.ExternalSource, !storage.ExternalSource && !_characteristicsShown);
        _characteristicsShown = true;
        _applyStage = () => Advance(viewModel.HandleNextCreationStage);

        return Column(Row(randomButton, externalButton, rollButton), description, table);
    }

    private Control GetStepsControl(CreationStage stage)
    {
        var viewModel = new MultipleStageViewModel(_context!);
        var steps = GetSteps(stage);
        if (steps.Count == 0)
        {
            _applyStage = () => Advance(viewModel.HandleNextCreationStage);
            return GuiUtils.GetLeftAnchorLabel($"{CreationStep.StagesDictionary[stage]}: nothing to choose at this stage.");
        }

        var (managers, reportChoice, goOn) = stage == CreationStage.Divinations
            ? GetDivinationManagers(steps, viewModel)
            : GetStepManagers(steps, stage, viewModel);
        var stepList = new ListBox { Width = 200, Height = 400, Font = ResourceManager.StandardFont };
        // Items follow the order of managers, so SelectedIndex indexes managers directly.
        stepList.Items.AddRange(managers.Select(m => m.Name).ToArray<object>());
        var stepPanel = new Panel { Width = 600, Height = stepList.Height, AutoScroll = true };
        stepList.SelectedIndexChanged += (_, _) =>
        {
            var manager = managers[stepList.SelectedIndex];
            stepPanel.Controls.Clear();
            stepPanel.Controls.Add(manager.Control);
            reportChoice(manager);
        };
        // A previous choice missing from the list gives -1, and Math.Max turns that into 0. The
        // handler is attached first so this assignment shows the initial panel.
        stepList.SelectedIndex = _chosenSteps.TryGetValue(stage, out var chosen) ? Math.Max(0, steps.ToList().FindIndex(s => s.Name == chosen.Name)) : 0;

        _applyStage = () =>
        {
            var manager = managers[stepList.SelectedIndex];
            var errors = manager.ChoiceErrors.ToList();
            // Remembers the step only when it has no errors; goOn still runs and leaves the
            // decision to the stage state.
            if (errors.Count == 0) _chosenSteps[stage] = manager.Step;
            goOn(manager);
            return errors;
        };

        return Column(GuiUtils.GetLeftAnchorLabel(CreationStep.StagesDictionary[stage]), Row(stepList, stepPanel));
    }

    private (IReadOnlyList<CommonCreationStepGuiManager>, Action<CommonCreationStepGuiManager>, Action<CommonCreationStepGuiManager>)
        GetStepManagers(IReadOnlyList<CommonCreationStepChoicesSet> steps, CreationStage stage, MultipleStageViewModel viewModel)
    {
        ICommonCreationStageGuiManagerState state = new IncompleteCreationStageState(viewModel, stage);
        var managers = steps.Select(step => new CommonCreationStepGuiManager(step, stage, _context!.CharacterGenerator)).ToList();
        // Each report replaces the shared state variable, so goOn always acts on the latest state.
        void Report(CommonCreationStepGuiManager manager) => state = state.HandleChoiceMayBeCompleted(manager.ChoiceErrors.ToList());
        foreach (var manager in managers)
        {
            manager.ChoiceMayBeCompleted += (_, _) => Report(manager);
        }

        return (managers, Report, manager => state.HandleNextButtonClicked(manager));
    }

    private (IReadOnlyList<CommonCreationStepGuiManager>, Action<CommonCreationStepGuiManager>, Action<CommonCreationStepGuiManager>)
        GetDivinationManagers(IReadOnlyList<CommonCreationStepChoicesSet> divinations, MultipleStageViewModel viewModel)
    {
        var choiceContext = new DivinationChoiceContext(new IncompleteCreationStageState(viewModel, CreationStage.Divinations),
            _context!.CharacterGenerator);
        var managers = divinations.Select(divination =>
            divination.AlternativeCharacteristicModifierForTalent.PrimaryUpdate.HasEditableSpeciality
                ? new DivinationGuiManagerWithCustomTalentSpeciality(divination, choiceContext)
                : new DivinationGuiManager(divination, choiceContext)).ToList();

        return (managers, manager => choiceContext.HandleChoiceMayBeCompleted(manager.ChoiceErrors.ToList()),
            manager => choiceContext.HandleNextButtonClicked((DivinationGuiManager)manager));
    }

    private Control GetWoundsAndFateControl()
    {
        // Taken from the first remembered step with non-empty thresholds; if there is none, the
        // array is empty.
        var fateThresholds = _chosenSteps.Values.Select(s => s.FateThresholds).FirstOrDefault(t => t is { Length: > 0 }) ?? [];
        IWoundsAndFateGuiManager manager = new WoundsAndFateGuiManagerWithChoice(new WoundsAndFateCreationSource(fateThresholds));
        _applyStage = () =>
        {
            // Carries only the chosen fate and wounds; every list is empty and the other numbers
            // are 0.
            var woundsAndFate = new ChosenCreationStageOutput(CreationStep.StagesDictionary[CreationStage.WOUNDS_AND_FATE_POINTS],
                Array.Empty<CreationStepBaseData>(), Array.Empty<AptitudeBaseData>(), Array.Empty<IOneOrMoreTalents>(),
                Array.Empty<SkillBaseData>(), Array.Empty<TraitBaseData>(), Array.Empty<CharacteristicModifierData>(),
                Array.Empty<Disorder>(), Array.Empty<long>(), Array.Empty<long>(),
                Array.Empty<AlternativeCharacteristicModifier<TalentBaseData>>(),
                Array.Empty<AlternativeCharacteristicModifier<SkillBaseData>>(), 0, 0, 0, manager.Fate, manager.Wounds, null);
            var viewModel = new MultipleStageViewModel(_context!);
            viewModel.SetOutputForChosenStageOptions(woundsAndFate, CreationStage.WOUNDS_AND_FATE_POINTS);
            viewModel.HandleNextCreationStage();
            return [];
        };

        return manager.Control;
    }

    private IReadOnlyList<CommonCreationStepChoicesSet> GetSteps(CreationStage stage)
    {
        // Outputs without restrictions give null, which the Where drops before SelectMany.
        var forbidden = _context!.CreationStepsStorage.GetAllStandardCreationStageOutputs()
            .Select(o => o.RestrictOtherStepChoicesData).Where(r => r?.StageType == stage)
            .SelectMany(r => r.ForbiddenSteps).ToArray();
        try
        {
            return CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(stage, forbidden));
        }
        catch (ArgumentException)
        {
            // a stage no step list is written for (the stage names of the creation type only)
            return [];
        }
    }

    private static Control Column(params Control[] controls)
    {
        // WrapContents false keeps every control on one line; AutoSize sizes the panel to them.
        var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        panel.Controls.AddRange(controls);
        return panel;
    }

    private static Control Row(params Control[] controls)
    {
        var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.LeftToRight, WrapContents = false };
        panel.Controls.AddRange(controls);
        return panel;
    }
}
