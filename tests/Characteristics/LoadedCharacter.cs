using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.common;
using Microsoft.Data.Sqlite;
using WH40kCharacterManager.gui.elite;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.logic.aptitude;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.character.state;
using WH40kCharacterManager.logic.characteristics;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.logic.skill;
using WH40kCharacterManager.logic.talent;
using WH40kCharacterManager.message;

namespace WH40kCharacterManager.Tests;

/// <summary>
/// A DH2 character (every characteristic 30, aptitudes Weapon Skill and Offence, 1000 XP to spend) written into a copy
/// of the built CharacterData.db in a temporary folder and set as the current character the way the program sets one
/// (the states, the repository and the elite advance resolver). The program reads the database from the working
/// folder, so the tests using this run in the non-parallel collection of the database tests.
/// The owner's choices are answered by <see cref="Choices"/>: the first option, unless an elite advance to take is set.
/// </summary>
public sealed class LoadedCharacter : IDisposable
{
    /// <summary>
    /// A folder unique to each instance, so Dispose deletes only its own copy.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "LoadedCharacter-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Captured before the constructor changes the working folder, so Dispose can restore it.
    /// </summary>
    private readonly string _previousFolder = Environment.CurrentDirectory;
    private readonly CharacterDatabaseConnectionManager _connection;

    /// <summary>
    /// extraSql runs after the inserts below, so it can refer to character 1 and its rows.
    /// </summary>
    public LoadedCharacter(string extraSql = "")
    {
        string database = BuiltDatabase.CopyInto(_folder);
        using (var sql = new SqliteConnection($"Data Source={database}"))
        {
            sql.Open();
            using var command = sql.CreateCommand();
            // Character 1 with every characteristic at value and minimum 30, and the two aptitudes
            // looked up by name.
            command.CommandText = @"
INSERT INTO Characters (id, active, corruption, creationType, fate, insanity, name, talentSet, wounds, xpSpent, xpThresholds, xpToSpend)
VALUES (1, 1, 0, 'DH2Default', 2, 0, 'Ione', 'DH2Default', 10, 0, 0, 1000);
INSERT INTO CharacterCharacteristics (characterId, characteristicId, eliteBonus, howManyUpdates, minimumValue, value)
SELECT 1, id, 0, 0, 30, 30 FROM Characteristics;
INSERT INTO CharacterAptitudes (characterId, aptitudeId) SELECT 1, id FROM Aptitudes WHERE name IN ('Weapon Skill', 'Offence');
" + extraSql;
            command.ExecuteNonQuery();
        }

        // The working folder must be set before the connection manager is created, since the
        // database is read from it.
        Environment.CurrentDirectory = _folder;
        _connection = new CharacterDatabaseConnectionManager();
        Provider = _connection.GetStaticCharacterRelatedDataProvider();
        Repository = _connection.GetCharacterRepository();

        // Choices answers the five choice handlers; the other three are null.
        var handlers = new CharacterOwnerChoiceHandlers(null!, null!, Choices, Choices, Choices, Choices, Choices, null!);
        var stateEvents = new CharacterStateChangeEventManager();
        var state = new NoCurrentCharacterState(new CharacterStateRepositories(Repository, Provider), handlers,
            new CurrentCharacterStateNotifiers(stateEvents, new CharacterDependentComponentsUpdateEventManager(), new MessageEventManager()),
            new EliteAdvanceChoiceResolverFactory(Provider, handlers));
        Context = new CharacterContext(state, stateEvents);
        // A constructor cannot await, so the result is waited on here. An unread character fails
        // at this point, not later in a test.
        if (!Context.TryToSetCharacterAsync(1).GetAwaiter().GetResult())
            throw new InvalidOperationException("the character was not read");
    }

    public IStaticCharacterRelatedDataProvider Provider { get; }

    public CharacterDatabaseRepository Repository { get; }

    public CharacterContext Context { get; }

    public FirstOptionChoices Choices { get; } = new();

    public void Dispose()
    {
        // The connection is closed and the working folder restored before deleting, since an open
        // database file or the current folder can keep the folder from being deleted.
        _connection.Dispose();
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    public sealed class FirstOptionChoices : IAptitudeChoiceHandler, ICharacteristicChoiceHandler, ISkillSpecialityChoiceHandler,
        ITalentChoiceHandler, IEliteAdvanceChoiceHandler
    {
        /// <summary>
        /// Each question is recorded as it is asked, so tests can count how often the owner was
        /// asked.
        /// </summary>
        public List<string> Asked { get; } = [];

        /// <summary>The elite advance taken instead of the first option, when set.</summary>
        public EliteAdvanceType? EliteAdvanceTaken { get; set; }

        public AptitudeBaseData GetAptitudeChosenByUser(IReadOnlyList<AptitudeBaseData> aptitudesToChooseFrom)
            => Answer("aptitude", aptitudesToChooseFrom[0]);

        public CharacteristicDto? GetChosenCharacteristic<CharacteristicDto>(IReadOnlyList<CharacteristicDto> characteristicsToChooseFrom)
            where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName
            => Answer("characteristic", characteristicsToChooseFrom[0]);

        /// <summary>
        /// Always the speciality Xenos.
        /// </summary>
        public string? GetChosenSkillSpeciality() => Answer("skill speciality", "Xenos");

        /// <summary>
        /// The first option of every choice group.
        /// </summary>
        public IEnumerable<TalentBaseData> GetChosenTalents(SpecialistElementsToReceiveManager<IOneOrMoreTalents> talentManager)
            => Answer("talents", talentManager.ChoiceElements.SelectMany(choice => choice[0].AsEnumerable()).ToList());

        public EliteAdvanceType GetChosenEliteAdvanceType(IReadOnlyList<EliteAdvanceType> eliteAdvanceTypesToChooseFrom)
            => Answer("elite advance", EliteAdvanceTaken ?? eliteAdvanceTypesToChooseFrom[0]);

        private T Answer<T>(string question, T answer)
        {
            Asked.Add(question);
            return answer;
        }
    }
}
