/*
 * Checks the built CharacterData.db against the rules code. Each test gets its own copy of the
 * database in a fresh temp folder, opened through BuiltDatabase.OpenIn, and Dispose closes it,
 * restores the working folder and deletes the copy. The tests read every .cs file under
 * 005_CharacterManagementData/src and use regexes to collect quoted names and enum member names.
 * Each name must then resolve, exactly once where Single is used, through the provider or through
 * the sources built for a character.
 */
using System.Text.RegularExpressions;
using CharacterData.data.dto;
using CharacterData.data.dto.skill;
using CharacterData.data.enums;
using CharacterData.logic.elite;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.logic.creation;
using Microsoft.EntityFrameworkCore;
using WH40kCharacterManager.io;
using WH40kCharacterManager.io.database;
using Xunit;

namespace WH40kCharacterManager.Tests.Database;

/// <summary>
/// Parallel runs are off because the tests change Environment.CurrentDirectory, which is shared by
/// the whole process. Other classes that use this collection name also run one at a time with these
/// tests.
/// </summary>
[CollectionDefinition(nameof(GameDatabaseTests), DisableParallelization = true)]
public sealed class GameDatabaseCollection;

/// <summary>
/// The CharacterData.db the build of 007 makes, copied into a temporary folder and opened from there by the program's
/// own connection manager (it reads CharacterData.db from the working folder, so the tests run alone); every name 005's
/// step builders and elite advances look up is read through 007's and 005's database sources.
/// </summary>
[Collection(nameof(GameDatabaseTests))]
public sealed class GameDatabaseTests : IDisposable
{
    /// <summary>
    /// Goes four levels above the test output folder, where RulesSources expects to find
    /// 005_CharacterManagementData/src.
    /// </summary>
    private static readonly string RepositoryRoot = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", ".."));

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder with a unique
    /// Guid suffix.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "GameDatabaseTests-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Field initializers run before the constructor, so this holds the folder that was current
    /// before OpenIn.
    /// </summary>
    private readonly string _previousFolder = Environment.CurrentDirectory;
    private readonly CharacterDatabaseConnectionManager _connection;
    private readonly IStaticCharacterRelatedDataProvider _provider;

    public GameDatabaseTests()
    {
        _connection = BuiltDatabase.OpenIn(_folder);
        // The provider comes from the open connection, so the connection must be created first.
        _provider = _connection.GetStaticCharacterRelatedDataProvider();
    }

    public void Dispose()
    {
        // The connection is closed and the working folder restored before the recursive delete, so
        // the folder being removed is no longer current.
        _connection.Dispose();
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void MigrateAppliesNothingAndCharacteristicsComeInTypeOrder()
    {
        using (var context = new LocalCharacterDbContext())
        {
            // The copied database must already be fully migrated, with the named migration among
            // the applied ones.
            Assert.Empty(context.Database.GetPendingMigrations());
            Assert.Contains("20230319195753_DH8EliteAdvances", context.Database.GetAppliedMigrations());
        }

        // With true, the types are 1 to 10 in order. With false, one of them is left out, giving
        // 9.
        Assert.Equal(Enumerable.Range(1, 10).Select(t => (CharacteristicType)t),
            _provider.CharacteristicSource.GetAllCharacteristics(true).Select(c => c.Type));
        Assert.Equal(9, _provider.CharacteristicSource.GetAllCharacteristics(false).Count);
    }

    [Fact]
    public void EveryAptitudeSkillAndTraitTheRulesNameIsThereOnce()
    {
        var skills = _provider.SkillSource.GetAllSkills();

        // Every AptitudeType member named in the rules code except UNKNOWN must load as an
        // aptitude of that same type.
        Assert.All(NamedMembers<AptitudeType>(AptitudeType.UNKNOWN),
            type => Assert.Equal(type, _provider.AptitudeSource.GetCharacterAptitudeByType(type).Type));
        // Names come from the SkillType members in the code, mapped through SkillDictionary, plus
        // the first string literal of each GetCharacterSkillByName call. Assert.Single fails on a
        // missing name and also on a duplicate one.
        Assert.All(NamedMembers<SkillType>(SkillType.NONE).Select(type => StandaloneSkill.SkillDictionary[type])
                .Concat(Literals(@"GetCharacterSkillByName\(\s*""([^""]+)""")),
            name => Assert.Single(skills, s => s.Name == name));
        Assert.All(NamedMembers<TraitType>(TraitType.UNKNOWN),
            type => Assert.Equal(type, _provider.TraitSource.GetCharacterTraitByType(type).StandaloneTrait.Type));
    }

    [Theory]
    [InlineData("DH2Default", true)]
    [InlineData("RT2Default", false)]
    [InlineData("OWDefault", false)]
    [InlineData("DH2ObrivelDefault", true)]
    [InlineData("OWObrivel", false)]
    [InlineData("DWObrivel", false)]
    public async Task EveryTalentPowerMutationAndMalignancyTheRulesNameIsInTheSetsOfEachCreationType(string creationType, bool dh2Psyker)
    {
        // The character uses the first talent set its creation type allows.
        var character = new CreatedCharacter
        {
            Name = "Test", CreationType = creationType,
            TalentSet = creationType.ToCreationBuilder().GetCreationTypeFullBaseData().PossibleTalentSets[0]
        };
        // Only the DH2 types get an active Psyker advance, and only for them are power names
        // checked below.
        if (dh2Psyker)
        {
            character.AddEliteAdvance(new EliteAdvanceData(EliteAdvanceType.PSYKER) { Active = true });
        }
        var sources = _connection.GetCharacterRepository().GetCharacterManagementSetForCreatedCharacter(character, _provider);

        var talentsInSet = await _provider.GetTalentsFromSetAsync(character.TalentSet.Name);
        // Takes the first literal of the named talent lookups, with or without a "name:" argument,
        // plus every quoted string in an AddTalentsRequirement argument list. For example,
        // AddTalentsRequirement("A", "B") gives A and B.
        var talentNames = Literals(@"(?:GetTalentByName|GetTalentLackingSpecialityByName|TalentBaseData|GetCharacterTalentByName|GetCharacterTalentsFromSpecialityGroup)\(\s*(?:name:\s*)?""([^""]+)""")
            .Concat(Literals(@"AddTalentsRequirement\(([^)]*)\)").SelectMany(arguments =>
                Regex.Matches(arguments, @"""([^""]+)""").Cast<Match>().Select(m => m.Groups[1].Value)));
        // Each name must appear once in the set, and looking up that talent's id must give the
        // same name back.
        Assert.All(talentNames, name =>
            Assert.Equal(name, sources.TalentSource.GetCharacterTalentById(Assert.Single(talentsInSet, t => t.Name == name).TalentId).Name));

        // An empty sequence makes Assert.All pass, which skips the check for non-psykers.
        Assert.All(dh2Psyker ? Literals(@"GetCharacterPowerByName\(\s*""([^""]+)""") : [],
            name => Assert.Equal(name, sources.PowerSource.GetCharacterPowerByName(name).Name));
        Assert.All(Enumerable.Range(1, 100), roll => Assert.NotNull(sources.MutationSource.GetRandomMutation(roll)));
        var malignancies = sources.MalignancySource.AllMalignancies;
        // Malignancies exist only when the creation type name contains "Obrivel".
        Assert.Equal(creationType.Contains("Obrivel"), malignancies.Count > 0);
        // Each roll from 1 to 100 must fall in exactly one inclusive range, so the ranges cover
        // the scale without overlapping.
        Assert.All(malignancies.Count > 0 ? Enumerable.Range(1, 100) : [],
            roll => Assert.Single(malignancies, m => roll >= m.RandomMinimum && roll <= m.RandomMaximum));
    }

    [Theory]
    [InlineData("DH2Default", EliteAdvanceType.PSYKER)]
    [InlineData("OWDefault", EliteAdvanceType.PSYKER)]
    [InlineData("OWDefault", EliteAdvanceType.IG_PSYKER)]
    public void EveryPsychicPowerSetTheCodeNamesHoldsPowers(string creationType, EliteAdvanceType advance)
    {
        var character = new CreatedCharacter
        {
            Name = "Test", CreationType = creationType,
            TalentSet = creationType.ToCreationBuilder().GetCreationTypeFullBaseData().PossibleTalentSets[0]
        };
        character.AddEliteAdvance(new EliteAdvanceData(advance) { Active = true });
        var powers = _connection.GetCharacterRepository().GetCharacterManagementSetForCreatedCharacter(character, _provider)
            .PowerSource.GetAllVisiblePowers();

        // This keeps the next check from passing on an empty list.
        Assert.NotEmpty(powers);
        Assert.All(powers, p => Assert.Contains(EliteAdvanceDataManager.GetPowerSetForAdvanceType(advance, creationType), p.SetNames));
    }

    /// <summary>
    /// The files are read again on each call to Literals.
    /// </summary>
    private static IEnumerable<string> RulesSources() =>
        Directory.EnumerateFiles(Path.Combine(RepositoryRoot, "005_CharacterManagementData", "src"), "*.cs", SearchOption.AllDirectories)
            .Select(File.ReadAllText);

    /// <summary>
    /// Keeps capture group 1 of each match, with duplicates removed.
    /// </summary>
    private static IEnumerable<string> Literals(string pattern) =>
        RulesSources().SelectMany(text => Regex.Matches(text, pattern).Cast<Match>().Select(m => m.Groups[1].Value)).Distinct();

    /// <summary>
    /// For example, the pattern becomes \bAptitudeType\.(\w+). Enum.Parse throws if a captured word
    /// is not a member, and the value given as none is dropped.
    /// </summary>
    private static IEnumerable<T> NamedMembers<T>(T none) where T : struct, Enum =>
        Literals(@"\b" + typeof(T).Name + @"\.(\w+)").Select(name => (T)Enum.Parse(typeof(T), name)).Where(t => !t.Equals(none)).Distinct();
}
