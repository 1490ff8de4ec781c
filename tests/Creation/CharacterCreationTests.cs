/*
 * Runs complete character creations against a copy of the built game database and checks what the
 * repository stores afterwards. The constructor opens the copy in a temporary folder unique to the
 * test instance, and Dispose closes it, restores the working folder and deletes the copy. Tests
 * either feed scripted ChosenCreationStageOutput values into a MultipleStageViewModel, or let
 * CreateWithStepsAsync walk every stage. Output builds a stage output from a step's forced
 * elements and first options, while Typed gets one from a step panel after filling its controls.
 * The creation task starts only at the advance past the summary stage, and awaiting it yields the
 * saved character, which is then read back by id.
 */
using System.Windows.Forms;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.character;
using CharacterManagementData.logic.common;
using CharacterManagementData.logic.creation.builder;
using CharacterManagementData.logic.creation.step.factory;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterManagementData.io.power;
using CharacterManagementData.io.talent;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using WH40kCharacterManager.gui.characterCreation;
using WH40kCharacterManager.gui.characterCreation.common;
using WH40kCharacterManager.gui.characterCreation.end;
using WH40kCharacterManager.gui.characterCreation.type;
using WH40kCharacterManager.io.database;
using CharacterManagementData.logic.creation;
using WH40kCharacterManager.logic.aptitude;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.logic.creation;
using WH40kCharacterManager.logic.creation.end;
using WH40kCharacterManager.Tests.Database;
using WH40kCharacterManager.viewModel.creation;
using Xunit;
using static WH40kCharacterManager.Tests.ControlTree;

namespace WH40kCharacterManager.Tests.Creation;

/// <summary>
/// Whole creations through the creation view models (a Dark Heresy 2 one with scripted choices, each creation type with
/// the first step of each stage), on a copy of the built CharacterData.db (read from the working folder, so it runs alone
/// like the game database tests).
/// </summary>
[Collection(nameof(GameDatabaseTests))]
public sealed class CharacterCreationTests : IDisposable
{
    /// <summary>
    /// The Guid makes the folder unique, so concurrent or repeated test instances never share a
    /// database copy; Dispose deletes it recursively.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "CharacterCreationTests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured before the connection is opened and written back to Environment.CurrentDirectory in
    /// Dispose.
    /// </summary>
    private readonly string _previousFolder = Environment.CurrentDirectory;
    private readonly CharacterDatabaseConnectionManager _connection;

    public CharacterCreationTests()
    {
        _connection = BuiltDatabase.OpenIn(_folder);
    }

    /// <summary>
    /// The connection is closed before the folder is deleted, because an open database file can
    /// block Directory.Delete. The working folder is restored first as well, because Windows will
    /// not delete a directory that is the process's current directory.
    /// </summary>
    public void Dispose()
    {
        _connection.Dispose();
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    [Fact]
    public async Task CreationWalksTheStagesAndSavesTheGeneratedCharacter()
    {
        var provider = _connection.GetStaticCharacterRelatedDataProvider();
        var repository = _connection.GetCharacterRepository();
        // Names already in the database before the run, so the saved character can be shown to be
        // new rather than an existing row.
        var existingNames = (await repository.GetAllCharactersAsync()).Select(c => c.Name).ToList();
        // Records every question it answers in Asked, which the end of the test counts.
        var aptitudeChoices = new LoadedCharacter.FirstOptionChoices();
        var context = new CreationContext(new DH2DefaultCreationBuilder(), provider, repository,
            new NoEliteAdvanceResolverFactory(), aptitudeChoices, repository);

        // The second argument lists names already taken. "Taken" is tried first and a blank name
        // second, and the stage must still be Identity after both clicks, showing that neither
        // name advanced the creation.
        var name = new ProvideNameViewModel(context, ["Taken"]);
        name.HandleNameProvided("Taken");
        name.HandleNextButtonClicked();
        name.HandleNameProvided(" ");
        name.HandleNextButtonClicked();
        Assert.Equal(CreationStage.Identity, context.CurrentStage);
        name.HandleNameProvided("Interrogator Vex");
        name.HandleNextButtonClicked();

        var characteristics = new GenerateCharacteristicsViewModel(context);
        // Every characteristic roll is fixed at 10, so the characteristic values asserted at the
        // end are exact numbers instead of random ones.
        foreach (var manager in characteristics.CharacteristicsGenerationStorage.CreationManagers.Values)
        {
            manager.RollValue = 10;
        }
        characteristics.HandleNextCreationStage();

        var stages = new MultipleStageViewModel(context);
        // Each tuple pairs a stage with an output built from that step's forced elements and first
        // choices; the sums of their wounds and fate modifiers are compared with the stored
        // character later.
        var chosen = new[] { Output(CreationStage.HomeworldDh2, "Hive World"), Output(CreationStage.Background, "Imperial Navy"),
            Output(CreationStage.Role, "Crusader") };
        foreach (var (stage, output) in chosen)
        {
            stages.SetOutputForChosenStageOptions(output, stage);
        }
        // Advances through the stages left after the scripted ones until the summary is reached,
        // without starting the creation yet.
        while (context.CurrentStage != CreationStage.StepChoiceSummary)
        {
            stages.HandleNextCreationStage();
        }
        // Reaching the summary alone must not start the creation; the next advance is what creates
        // the task.
        Assert.Null(context.CharacterCreation);
        stages.HandleNextCreationStage();
        // Awaiting the task waits until the character is generated and saved; the returned Id is
        // the stored row's.
        var created = await context.CharacterCreation!;

        // Assert.Single proves exactly one stored character has this name, so the creation was
        // saved once.
        var stored = Assert.Single((await repository.GetAllCharactersAsync()).Where(c => c.Name == "Interrogator Vex"));
        Assert.DoesNotContain(stored.Name, existingNames);
        Assert.Equal(stored.Id, created.Id); // the main window sets the saved character current by this id
        var character = (await repository.ReadCharacterManagementSetAsync(stored.Id, provider))!.Character;
        Assert.Equal("DH2Default", character.CreationType);
        // Wounds and fate come only from the three chosen steps here, so the stored totals equal
        // the sums of their modifiers.
        Assert.Equal(chosen.Sum(c => c.output.WoundsModifier), character.Wounds);
        Assert.Equal(chosen.Sum(c => c.output.FateModifier), character.Fate);
        // Both sides are sorted, so step order does not matter; each entry joins the step name
        // with its stage type.
        Assert.Equal(["Crusader:Role", "Hive World:DH2 Homeworld", "Imperial Navy:Background"],
            character.CreationSteps.Select(s => s.Name + ":" + s.Type).OrderBy(s => s));
        var aptitudesGiven = chosen.SelectMany(c => c.output.Aptitudes).Select(a => a.Type).ToList();
        Assert.Equal(1, aptitudeChoices.Asked.Count); // Offence comes from both Imperial Navy and Crusader
        // Distinct counts Offence once, even though two steps give it. The one question recorded
        // above adds one more aptitude, which gives the distinct count plus one.
        Assert.Equal(aptitudesGiven.Distinct().Count() + 1, character.Aptitudes.Count);
        // Every skill of the generated character must have been saved and read back.
        Assert.Equal(created.Skills.Count, character.Skills.Count);
        Assert.True(character.Skills.Count > 0);
        Assert.Equal([33, 33, 27], new[] { CharacteristicType.Agility, CharacteristicType.Perception, CharacteristicType.Willpower }
            .Select(type => character.Characteristics.Single(c => c.Type == type).Value)); // rolls of 10, Hive World's +/- 3
    }

    [Theory]
    [InlineData("DH2Default", "DH2 Homeworld, Background, Role, Divinations")]
    [InlineData("DH2ObrivelDefault", "Obrivel Homeworld, Obrivel Background, Role, Divinations")]
    [InlineData("OWDefault", "Origin, Officer, Regiment Type, Trainings, Drawbacks, Speciality")]
    [InlineData("RT2Default", "RT Homeworld, Birthright, Lure of the Void, Trials and Travails, Motivation, Career")]
    [InlineData("RT2Obrivel", "Obrivel RT Homeworld, Obrivel Birthright, Obrivel Lure of the Void, Obrivel Trials and Travails, Obrivel Motivation, Career")]
    [InlineData("DWObrivel", "Space Marine Basics, Chapter, Deathwatch Speciality")]
    public async Task EachCreationTypeOffersTheStepsOfItsStagesAndSavesTheChosenOnes(string creationType, string stepStages)
    {
        // With no named steps, the helper takes the first step offered at each stage.
        var character = await CreateWithStepsAsync(_connection, creationType);

        // Both lists are sorted, so only which stage types received a step is compared, not their
        // order.
        Assert.Equal(stepStages.Split([", "], StringSplitOptions.None).OrderBy(s => s), character.CreationSteps.Select(s => s.Type).OrderBy(s => s));
        Assert.NotEmpty(character.Aptitudes);
    }

    [Fact]
    public async Task MysticFromTheAdeptusAstraTelepathicaIsASanctionedPsyker()
    {
        // Neither step gets typed text. The helper chooses each of them at whichever stage offers
        // it, and the first step everywhere else.
        var character = await CreateWithStepsAsync(_connection, "DH2Default", ("Adeptus Astra Telepathica", []), ("Mystic", []));

        Assert.Contains(character.EliteAdvances, a => a.Type == EliteAdvanceType.PSYKER && a.Active);
        Assert.Contains(character.Traits, t => t.Name == "Sanctioned");
        // The sanctioned trait and the active psyker advance come with no corruption.
        Assert.Equal(0, character.Corruption);
    }

    [Fact]
    public async Task DivinationChangesTheCharacteristicsAndGivesThePhobiaTypedIn()
    {
        // The typed text goes into the divination's text box in the form the panel asks for; the
        // refused form is tested in DisorderNotInTheAskedFormIsRefused.
        var character = await CreateWithStepsAsync(_connection, "DH2Default", ("Trust in your fear.", ["Phobia (Rats)"]));

        Assert.Equal("Phobia (Rats)", Assert.Single(character.Disorders).Name);
        Assert.Equal(20 + 2 + 5, character.Characteristics.Single(c => c.Type == CharacteristicType.Perception).Value); // no roll made
    }

    [Fact]
    public async Task WarDivinationGivesDodge()
    {
        var character = await CreateWithStepsAsync(_connection, "DH2Default", ("To war is human.", []));

        Assert.Equal(1, Assert.Single(character.Skills, s => s.Name == "Dodge").Rank);
    }

    [Fact]
    public async Task DaemonWorldGivesItsCorruptionPointsToTheCharacter()
    {
        var character = await CreateWithStepsAsync(_connection, "DH2Default", ("Daemon World", []));

        Assert.InRange(character.Corruption, 6, 15); // 1d10 + 5
    }

    [Fact]
    public async Task StepPointsGoToTheChosenKind()
    {
        // "Insanity" matches a radio button's text in Typed, so the step's points go to insanity
        // instead of corruption.
        var character = await CreateWithStepsAsync(_connection, "RT2Default", ("Scavenger", ["Insanity"]));

        Assert.InRange(character.Insanity, 1, 5); // 1d5
        Assert.Equal(0, character.Corruption);
    }

    [Fact]
    public async Task StepsGivingARandomMutationOrMalignancyAddThem()
    {
        var character = await CreateWithStepsAsync(_connection, "RT2Obrivel", ("Contaminated Environs", []), ("Mutant", []),
            ("No Joy Unexplored", []));

        Assert.Equal(2, character.Mutations.Select(m => m.MutationId).Distinct().Count()); // one roll each, a roll named twice is made again
        Assert.Single(character.Malignancies);
        Assert.Empty((await CreateWithStepsAsync(_connection, "RT2Default", ("No Joy Unexplored", []))).Malignancies); // none in its talent set
    }

    [Fact]
    public async Task TheChosenBonusCostsItsXp()
    {
        // Choosing the 200 XP option moves 200 from the XP left to spend into the spent total,
        // leaving 1300.
        var character = await CreateWithStepsAsync(_connection, "RT2Default", ("Explorator", ["200 XP"]));

        Assert.Equal((200, 1300), (character.XpSpent, character.XpToSpend));
    }

    [Fact]
    public void DisorderNotInTheAskedFormIsRefused()
    {
        var step = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(CreationStage.Divinations))
            .Single(s => s.Name == "Trust in your fear.");
        // The panel is built alone, with no creation context; the generator argument is null
        // because only the validation of its typed choice is exercised.
        var manager = new CommonCreationStepGuiManager(step, CreationStage.Divinations, null!);

        // Single proves the panel has exactly one text box. Setting its text updates ChoiceErrors
        // at once, without any apply step.
        Descendants(manager.Control).OfType<TextBox>().Single().Text = "Fear of rats";

        Assert.Equal(["Provide the disorder in the form shown"], manager.ChoiceErrors);
    }

    [Fact]
    public void StepTextShowsTheChosenBonus()
    {
        var step = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(CreationStage.Career))
            .Single(s => s.Name == "Void-Master");
        var manager = new CommonCreationStepGuiManager(step, CreationStage.Career, null!);

        // Index 1 selects a bonus other than the one at index 0; the step's first label must then
        // contain that bonus's sentence.
        Descendants(manager.Control).OfType<ComboBox>().Last().SelectedIndex = 1; // the bonus box comes last

        Assert.Contains("You can re-roll all failed tests involving Shooting Actions aboard a starship.",
            Descendants(manager.Control).OfType<Label>().First().Text);
        var seneschal = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(CreationStage.Career))
            .Single(s => s.Name == "Seneschal");
        var text = Descendants(new CommonCreationStepGuiManager(seneschal, CreationStage.Career, null!).Control).OfType<Label>().First().Text;
        // IndexOf equals LastIndexOf only when the phrase occurs at most once, so the bonus
        // sentence must not be shown a second time.
        Assert.Equal(text.IndexOf("You may spend a Fate point"), text.LastIndexOf("You may spend a Fate point")); // its bonus is its text
    }

    [Fact]
    public async Task TalentsWithTypedSpecialitiesAreSaved()
    {
        // Each typed text fills the step's text boxes in turn, or selects the list item or checks
        // the radio button of that name.
        var character = await CreateWithStepsAsync(_connection, "RT2Default", ("Duty to the Throne", ["Xenos", "Orks"]),
            ("Rivals", ["House Vane", "Navigators"]), ("Rogue Trader", ["Las"]));

        // Subset passes when every expected name-and-speciality pair is among the talents; other
        // talents may also be present.
        Assert.Subset(character.Talents.Select(t => $"{t.Name} ({t.Speciality})").ToHashSet(),
            new HashSet<string> { "Hatred (Orks)", "Hatred (House Vane)", "Peer (Navigators)", "Weapon Training (Las)" });
    }

    [Theory]
    [InlineData("OWDefault", "Phlegmatic, Medic", "Common Lore (Imperial Guard)")] // a Medic has no lore of his own
    [InlineData("OWDefault", "Supine", "Common Lore (Ecclesiarchy)")]
    [InlineData("RT2Default", "Dark Visionary", "Forbidden Lore (Daemonology)")]
    [InlineData("RT2Default", "Archeotechnologist", "Forbidden Lore (Archeotech)")]
    [InlineData("RT2Default", "Duty to the Dynasty", "Scholastic Lore (Imperial Warrants)")]
    [InlineData("RT2Obrivel", "Unnerving Clarity", "Scholastic Lore (Imperial Creed)")]
    public async Task StepsGiveTheLoreSkillsTheyName(string creationType, string stepNames, string skill)
    {
        // Each comma-separated name becomes a named step with no typed text.
        var character = await CreateWithStepsAsync(_connection, creationType,
            stepNames.Split([", "], StringSplitOptions.None).Select(name => (name, new string[0])).ToArray());

        Assert.Contains(skill, character.Skills.Select(s => $"{s.Name} ({s.Speciality})"));
    }

    [Fact]
    public void BackShowsTheStepChosenAndTheCharacteristicsRolledBefore()
    {
        var repository = _connection.GetCharacterRepository();
        // The dialog makes a new CreationContext from the builder of whichever creation type is
        // chosen, on this test's database copy.
        using var dialog = new CharacterCreationDialog(new CreationTypeComponentsFactory().GetComponentsSet(),
            builder => new CreationContext(builder, _connection.GetStaticCharacterRelatedDataProvider(), repository,
                new NoEliteAdvanceResolverFactory(), new LoadedCharacter.FirstOptionChoices(), repository),
            [], new EndCharacterCreationStrategyFactory(new EndCharacterCreationEventManager()));
        // These local functions search the control tree again on each call, so they see whichever
        // stage page is showing at that moment.
        ListBox Homeworlds() => Descendants(dialog).OfType<ListBox>().Single();
        string Rolls() => string.Join(" ", Descendants(dialog).OfType<Label>().Select(label => label.Text));

        Click(Find<Button>(dialog, "_startButton"));
        Descendants(dialog).OfType<TextBox>().Single().Text = "Vex";
        Click(Find<Button>(dialog, "_nextButton"));
        Homeworlds().SelectedItem = "Feral World";
        Click(Find<Button>(dialog, "_nextButton"));
        // Label texts on the characteristics page, taken as the rolls to compare after moving
        // forward and back.
        string rolls = Rolls();
        Click(Find<Button>(dialog, "_nextButton"));
        Click(Find<Button>(dialog, "_backButton"));
        Assert.Equal(rolls, Rolls());
        // A second Back returns to the homeworld page, where the earlier selection must still be
        // set.
        Click(Find<Button>(dialog, "_backButton"));

        Assert.Equal("Feral World", Homeworlds().SelectedItem);
    }

    /// <summary>Goes through the stages of the creation type choosing the named steps through the step's panel, typing
    /// the texts into its boxes in turn (and checking the radio buttons and choosing the list items so named), else the
    /// first step of each stage.</summary>
    internal static async Task<WH40kCharacterManager.data.dto.character.Character> CreateWithStepsAsync(
        CharacterDatabaseConnectionManager connection, string creationType, params (string name, string[] typed)[] namedSteps)
    {
        var provider = connection.GetStaticCharacterRelatedDataProvider();
        var repository = connection.GetCharacterRepository();
        var choices = new LoadedCharacter.FirstOptionChoices();
        // One FirstOptionChoices object fills every choice slot the handlers take, so all
        // questions asked during creation are answered and recorded in one place.
        var handlers = new CharacterOwnerChoiceHandlers(null!, null!, choices, choices, choices, choices, choices, null!);
        // Uses the real elite advance resolver, unlike NoEliteAdvanceResolverFactory, so steps
        // such as Mystic can grant advances during creation.
        var context = new CreationContext(creationType.ToCreationBuilder(), provider, repository,
            new EliteAdvanceCreationChoiceResolverFactory(provider, handlers), choices, repository);
        // Setting the name directly replaces the name page; the loop below still passes Identity
        // without setting an output.
        context.SetCharacterName(creationType + " recruit");
        var stages = new MultipleStageViewModel(context);

        while (context.CurrentStage != CreationStage.StepChoiceSummary)
        {
            // Steps already chosen can forbid others at the current stage. Their names are
            // collected so the offered list matches the view model's. Outputs without restriction
            // data give null, and the null-conditional test drops them before SelectMany.
            var forbidden = context.CreationStepsStorage.GetAllStandardCreationStageOutputs().Select(o => o.RestrictOtherStepChoicesData)
                .Where(r => r?.StageType == context.CurrentStage).SelectMany(r => r.ForbiddenSteps).ToArray();
            // These stages offer no step list, so they are advanced without setting an output.
            if (context.CurrentStage is not (CreationStage.Identity or CreationStage.CHARACTERISTICS or CreationStage.WOUNDS_AND_FATE_POINTS))
            {
                var steps = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(context.CurrentStage, forbidden));
                // When no named step is offered here, FirstOrDefault returns a default tuple whose
                // name is null, and the next line then falls back to the first offered step.
                var named = namedSteps.FirstOrDefault(n => steps.Any(s => s.Name == n.name));
                stages.SetOutputForChosenStageOptions(named.name is null ? Output(context.CurrentStage, steps[0].Name).output
                    : Typed(new CommonCreationStepGuiManager(steps.Single(s => s.Name == named.name), context.CurrentStage,
                        context.CharacterGenerator), named.typed),
                    context.CurrentStage);
            }
            stages.HandleNextCreationStage();
        }
        // This advance from the summary starts the creation task, as in the first test.
        stages.HandleNextCreationStage();
        var created = await context.CharacterCreation!;

        // Reading the character back by id makes the tests check what was stored, not the
        // in-memory result.
        return (await repository.ReadCharacterManagementSetAsync(created.Id, provider))!.Character;
    }

    private static ChosenCreationStageOutput Typed(CommonCreationStepGuiManager manager, string[] typed)
    {
        // Zip stops at the shorter list, so a panel with two boxes and one typed text fills only
        // the first box. Each typed text is also offered to the radio buttons and combo boxes
        // below.
        foreach (var (box, text) in Descendants(manager.Control).OfType<TextBox>().Zip(typed, (box, text) => (box, text)))
        {
            box.Text = text;
        }
        foreach (var button in Descendants(manager.Control).OfType<RadioButton>().Where(b => typed.Contains(b.Text)))
        {
            button.Checked = true;
        }
        foreach (var box in Descendants(manager.Control).OfType<ComboBox>())
        {
            // When none of the typed texts is among a box's items, the ?? keeps the box's current
            // selection instead of clearing it.
            box.SelectedItem = typed.FirstOrDefault(box.Items.Contains) ?? box.SelectedItem;
        }
        // The choices must pass validation before ApplyChanges turns the panel into a stage
        // output.
        Assert.Empty(manager.ChoiceErrors);
        return manager.ApplyChanges();
    }

    /// <summary>
    /// Builds the output a step gives with its defaults. This means its forced elements plus the
    /// first option of each choice group, empty extra lists, zero points, and its fate and wounds
    /// modifiers, with zero when either is unset.
    /// </summary>
    private static (CreationStage, ChosenCreationStageOutput output) Output(CreationStage stage, string stepName)
    {
        // choice[0] takes each choice group's first option, so a group offering A or B contributes
        // A.
        static IEnumerable<T> Picked<T>(ElementsToReceiveManager<T> manager) where T : global::CharacterData.data.IElementWithLabel
            => manager.ForcedElements.Concat(manager.ChoiceElements.Select(choice => choice[0]));

        // Single throws when the stage does not offer the name, or offers it twice.
        var step = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(stage)).Single(s => s.Name == stepName);
        return (stage, new ChosenCreationStageOutput(CreationStep.StagesDictionary[stage], [step.GetChosenStepBaseData(0)],
            Picked(step.AptitudeManager), Picked(step.TalentManager), Picked(step.SkillManager), Picked(step.TraitManager),
            Picked(step.CharacteristicModifierManager), [], [], [], [], [], 0, 0, 0, step.FateModifier ?? 0,
            step.WoundsModifier ?? 0, null));
    }

    /// <summary>A Dark Heresy 2 character that is no Mystic gets no elite advance, so nothing is to be resolved.</summary>
    private sealed class NoEliteAdvanceResolverFactory : IEliteAdvanceCreationChoiceResolverFactory<ExtendedCharacterTrait>
    {
        /// <summary>
        /// The tests using this factory never reach a step that grants an elite advance, so they
        /// never need a real resolver.
        /// </summary>
        public IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill,
            ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower> GetResolver(
            ICharacterManagementSet<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill,
                ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower, CreatedCharacter<ExtendedCharacterTrait>,
                ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent>,
                ICharacterPowerSource<StandalonePower, ExtendedCharacterPower>> characterManagementSet) => null!;
    }
}
