/*
 * Drives the psychic powers tab, as PowerPanelFactory builds it, for a character read back from a
 * copied database. The test ticks a row's bought box and checks that the character, its XP and the
 * list filters respond. LoadedCharacterSetup copies the database, inserts a psyker, and wraps the
 * read-back management set in a CharacterContext whose state answers only ManagementSet. Messages
 * records the type of each message shown, in order. Both tests and setups in other files reuse
 * these helpers.
 */
using System.Windows.Forms;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.logic;
using CharacterManagementData.logic.creation;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.gui.power;
using WH40kCharacterManager.gui.power.factory;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.io.settings;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.save;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.logic.character.state.save;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.message;
using Xunit;
using static WH40kCharacterManager.Tests.ControlTree;

namespace WH40kCharacterManager.Tests.Powers;

/// <summary>
/// The setup changes the process-wide working folder, so this class runs in the database tests'
/// collection, whose tests xUnit runs one at a time.
/// </summary>
[Collection(nameof(Database.GameDatabaseTests))]
public sealed class PowerPanelTests
{
    [Fact]
    public async Task BuyingAPowerThroughItsRowAddsItToTheCharacterSpendsItsXpAndFiltersSeeIt()
    {
        using var setup = await LoadedCharacterSetup.CreateAsync();
        // The panel is declared after the setup, so `using var` disposes it first and the setup's
        // folder is removed last.
        using var panel = new PowerPanelFactory(setup.Context, setup.Costs, setup.Messages, setup.PlanEvents, setup.Settings)
            .GetTabContent();

        // Comparing the ToString values pins both the set of rows and their order; the lookup
        // below relies on ToString returning the power name.
        Assert.Equal(["Enfeeble", "Haemorrhage", "Inferno", "Invigourate", "Life Leech", "Precognition", "Smite", "Winding Fate"],
            Rows<PowerTableRow>(panel).Select(r => r.ToString()));
        // Setting Checked on the private _boughtCheckbox raises its change handler just as a click
        // would, and that handler does the buying.
        Find<CheckBox>(Rows<PowerTableRow>(panel).Single(r => r.ToString() == "Precognition"), "_boughtCheckbox")
            .Checked = true;

        // Buying once gives a HowMany of 1; the null-forgiving operator means a missing power
        // fails with a NullReferenceException rather than an assertion.
        Assert.Equal(1, setup.Context.CurrentCharacter.GetPsychicPowerByName("Precognition")!.HowMany);
        // Precognition costs 200 here, so 1000 - 200 leaves 800 to spend.
        Assert.Equal(LoadedCharacterSetup.InitialXp - 200, setup.Context.CurrentCharacter.XpToSpend);

        // Unticking the "Not bought" filter box hides unbought rows, so only the power just bought
        // remains listed.
        Descendants(panel).OfType<CheckBox>().Single(box => box.Text == "Not bought").Checked = false;
        Assert.Equal(["Precognition"], Rows<PowerTableRow>(panel).Select(r => r.ToString()));
    }

    /// <summary>
    /// Finds the control named _contentPanel anywhere below the panel (searchAllChildren is true)
    /// and returns only its direct children of type T; Single throws if the name is missing or
    /// repeated.
    /// </summary>
    internal static IEnumerable<T> Rows<T>(Control panel) where T : Control
        => panel.Controls.Find("_contentPanel", true).Single().Controls.OfType<T>();
}

/// <summary>A DH2 psyker with XP to spend and every characteristic 40, inserted into a copy of the built CharacterData.db
/// (in a temporary folder that is the working folder meanwhile) and read back through the program's repository into a <see cref="CharacterContext"/>.</summary>
internal sealed class LoadedCharacterSetup : IDisposable
{
    /// <summary>
    /// The power test's expected XP is derived from this value.
    /// </summary>
    public const int InitialXp = 1000;

    /// <summary>
    /// A new GUID in "N" form (32 hex digits, no hyphens) gives each setup its own folder.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "LoadedCharacter-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured when the object is built, before the working folder changes, so that Dispose can
    /// put it back.
    /// </summary>
    private readonly string _previousFolder = Environment.CurrentDirectory;
    private CharacterDatabaseConnectionManager? _connection;

    /// <summary>
    /// Context, Costs and Settings are set only by CreateAsync; an object built any other way
    /// leaves them null.
    /// </summary>
    public CharacterContext Context { get; private set; } = null!;
    public CostAndRequirementsContext Costs { get; private set; } = null!;
    public Messages Messages { get; } = new();
    public PlanEventManager PlanEvents { get; } = new();
    public CoreSettingsFileRepository Settings { get; private set; } = null!;

    public static async Task<LoadedCharacterSetup> CreateAsync()
    {
        var setup = new LoadedCharacterSetup();
        setup._connection = BuiltDatabase.OpenIn(setup._folder);
        var repository = setup._connection.GetCharacterRepository();

        // Each characteristic the provider returns (with true as its argument) starts at 40.
        var created = new CreatedCharacter
        {
            Name = "Ione", Notes = "", CreationType = "DH2Default", TalentSet = TalentSet.ParseTalentSetName("DH2Default"),
            XpToSpend = InitialXp,
            Characteristics = setup._connection.GetStaticCharacterRelatedDataProvider().CharacteristicSource.GetAllCharacteristics(true)
                .Select(c => new ExtendedCharacterCharacteristic(c, 40)).ToList()
        };
        // The character is inserted with an active psyker elite advance.
        created.AddEliteAdvance(new EliteAdvanceData(EliteAdvanceType.PSYKER) { Active = true });
        // created.Id is read straight after the insert, so the insert has to assign it.
        await repository.InsertCharacterAsync(created);
        var managementSet = await repository.ReadCharacterManagementSetAsync(created.Id,
            setup._connection.GetStaticCharacterRelatedDataProvider());

        // Reading the set through LoadedCharacterState makes it current without
        // TryToSetCharacterAsync. Every other state member throws NotSupportedException, so a test
        // using this setup must not save, reload, switch or reset the character.
        setup.Context = new CharacterContext(new LoadedCharacterState(managementSet!), new CharacterStateChangeEventManager());
        // Costs use the same context, and their messages go to the recording Messages; false is
        // the same flag the skills and talents tests pass.
        setup.Costs = new CostAndRequirementsContext(setup.Context, setup.Messages, false);
        // The settings file lives in the temporary folder, so Dispose deletes it along with
        // everything else.
        setup.Settings = new CoreSettingsFileRepository(new SettingsFile(Path.Combine(setup._folder, "settings.txt")));
        return setup;
    }

    public void Dispose()
    {
        // The connection is released before the folder holding the database file is deleted.
        _connection?.Dispose();
        // The working folder moves back out before its directory is removed, so the process is
        // never left in a deleted folder.
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Exposes the given management set as the current character, using a primary-constructor
    /// parameter.
    /// </summary>
    private sealed class LoadedCharacterState(CharacterManagementSet managementSet) : ICurrentCharacterState
    {
        public CharacterManagementSet ManagementSet => managementSet;
        public IEliteAdvanceChoiceResolver<Character> EliteAdvanceChoiceResolver => throw new NotSupportedException();
        public Task<CharacterSaveResult> SaveCharacterAsync() => throw new NotSupportedException();
        public Task<ICurrentCharacterState> ReloadCurrentCharacterAsync() => throw new NotSupportedException();
        public Task<CharacterSettingResult> TryToSetCharacterAsync(long characterId) => throw new NotSupportedException();
        public Task<bool> CheckIfCharacterIsUnsavedAsync() => throw new NotSupportedException();
        public ICurrentCharacterState ResetCharacter() => throw new NotSupportedException();
        public ICurrentCharacterState CreateCharacterBackupIfApplicableAndReset() => throw new NotSupportedException();
        public ICurrentCharacterState RestoreCharacterFromBackupIfExists() => throw new NotSupportedException();
    }
}

/// <summary>The messages the program shows, by type, in order (the tests expect no free text).</summary>
internal sealed class Messages : IMessageDisplayer
{
    /// <summary>
    /// Message types are stored in the order Display was called, so tests can use Single or Last on
    /// the list.
    /// </summary>
    public List<MessageType> Shown { get; } = [];
    /// <summary>
    /// Placeholder values are dropped; only the type is recorded.
    /// </summary>
    public void Display(MessageType messageType, params string[] templatePlaceholderValues) => Shown.Add(messageType);
    /// <summary>
    /// Free-text messages throw with that text, so one appearing fails the test and shows what was
    /// said.
    /// </summary>
    public void Display(string message) => throw new InvalidOperationException(message);
    /// <summary>
    /// A MemoryStream serves only as something disposable to hand back.
    /// </summary>
    public IDisposable DisplayWaitMessage() => new MemoryStream();
}
