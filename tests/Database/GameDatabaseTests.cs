using System.Text.RegularExpressions;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.entities.mutation;
using CharacterData.data.entities.power;
using CharacterData.data.entities.talent;
using CharacterData.data.enums;
using CharacterData.io.database;
using CharacterData.logic.elite;
using CharacterData.logic.mutation;
using GenericServices;
using GenericServices.PublicButHidden;
using GenericServices.Setup;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace WH40kCharacterManager.Tests.Database;

/// <summary>
/// The CharacterData.db the build of 007 makes, opened in a copy in a temporary folder, read the way the program's
/// database sources read it; the names come from what 005's step builders and elite advances look up.
/// </summary>
public sealed class GameDatabaseTests : IDisposable
{
    private static readonly string BaseFolder = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
    private static readonly string RepositoryRoot = Path.GetFullPath(Path.Combine(BaseFolder, "..", "..", "..", ".."));

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "GameDatabaseTests-" + Guid.NewGuid().ToString("N"));
    private readonly CharacterDesktopDbContext _context;
    private readonly ICrudServicesAsync _database;

    public GameDatabaseTests()
    {
        Directory.CreateDirectory(_folder);
        var configuration = new DirectoryInfo(BaseFolder).Parent!.Name;
        var databasePath = Path.Combine(_folder, "CharacterData.db");
        File.Copy(Path.Combine(RepositoryRoot, "007_WH40kCharacterManager", "bin", configuration, "net48", "CharacterData.db"),
            databasePath);

        _context = new CharacterDesktopDbContext(databasePath);
        _context.Database.Migrate();
        var setup = UnitTestSetup.SetupEntitiesDirect(_context)
            .AddSingleDto<StandaloneAptitude>()
            .AddSingleDto<StandaloneCharacteristic>()
            .AddSingleDto<StandaloneSkill>()
            .AddSingleDto<StandaloneTrait>()
            .AddSingleDto<StandaloneTalent>()
            .AddSingleDto<MutationTrait>()
            .AddSingleDto<MutationCharacteristic>()
            .AddSingleDto<StandaloneMutation>()
            .AddSingleDto<StandaloneMalignancy>();
        _database = new CrudServicesAsync(_context, setup.ConfigAndMapper);
    }

    public void Dispose()
    {
        _context.Dispose();
        Directory.Delete(_folder, true);
    }

    [Fact]
    public void MigrateAppliesNothingAndCharacteristicsComeInTypeOrder()
    {
        Assert.Empty(_context.Database.GetPendingMigrations());
        Assert.Contains("20230319195753_DH8EliteAdvances", _context.Database.GetAppliedMigrations());

        var characteristics = _database.ReadManyNoTracked<StandaloneCharacteristic>().OrderBy(c => c.Id).ToList();
        Assert.Equal(Enumerable.Range(1, 10).Select(t => (CharacteristicType)t), characteristics.Take(10).Select(c => c.Type));
    }

    [Fact]
    public void EveryAptitudeSkillAndTraitTheRulesNameIsThereOnce()
    {
        var aptitudes = _database.ReadManyNoTracked<StandaloneAptitude>().ToList();
        var skills = _database.ReadManyNoTracked<StandaloneSkill>().ToList();
        var traitSource = new TraitSource(_database);

        Assert.All(NamedMembers<AptitudeType>(AptitudeType.UNKNOWN),
            type => Assert.Single(aptitudes, a => a.Name == StandaloneAptitude.AptitudeDictionary[type]));
        Assert.All(NamedMembers<SkillType>(SkillType.NONE).Select(type => StandaloneSkill.SkillDictionary[type])
                .Concat(Literals(@"GetCharacterSkillByName\(\s*""([^""]+)""")),
            name => Assert.Single(skills, s => s.Name == name));
        Assert.All(NamedMembers<TraitType>(TraitType.UNKNOWN),
            type => Assert.Equal(type, traitSource.GetCharacterTraitByType(type).StandaloneTrait.Type));
    }

    [Theory]
    [InlineData("DH2Default")]
    [InlineData("RT2Default")]
    [InlineData("OWDefault")]
    [InlineData("ObrivelDefault")]
    [InlineData("OWObrivel")]
    [InlineData("DWObrivel")]
    public void EveryTalentTheRulesNameIsInEachMainTalentSetOnce(string talentSet)
    {
        var talents = _database.ProjectFromEntityToDto<TalentEntity, StandaloneTalent>(query =>
            query.Where(t => t.Sets.Any(s => s.name == talentSet))).ToList();

        var names = Literals(@"(?:GetTalentByName|GetTalentLackingSpecialityByName|TalentBaseData|GetCharacterTalentByName|GetCharacterTalentsFromSpecialityGroup)\(\s*""([^""]+)""")
            .Concat(Literals(@"AddTalentsRequirement\(([^)]*)\)").SelectMany(arguments =>
                Regex.Matches(arguments, @"""([^""]+)""").Cast<Match>().Select(m => m.Groups[1].Value)));
        Assert.All(names, name => Assert.Single(talents, t => t.Name == name));
    }

    [Fact]
    public void PowersAndRandomTablesAreComplete()
    {
        var psykerPowerSet = EliteAdvanceDataManager.GetPowerSetForAdvanceType(EliteAdvanceType.PSYKER, "DH2Default");
        var powers = _database.ReadManyNoTracked<PowerEntity>().Where(p => p.Sets.Any(s => s.name == psykerPowerSet)).ToList();
        Assert.All(Literals(@"GetCharacterPowerByName\(\s*""([^""]+)"""), name => Assert.Single(powers, p => p.name == name));

        var malignancies = _database.ReadManyNoTracked<StandaloneMalignancy>().ToList();
        foreach (var mutationSet in new[] { "DH2Default".ToMutationSet(), "OWObrivel".ToMutationSet() })
        {
            var mutations = _database.ProjectFromEntityToDto<MutationEntity, StandaloneMutation>(query =>
                query.Where(m => m.set == mutationSet)).ToList();
            Assert.All(Enumerable.Range(1, 100), roll =>
                Assert.Single(mutations, m => roll >= m.RandomMinimum && roll <= m.RandomMaximum));
        }
        Assert.All(Enumerable.Range(1, 100), roll =>
            Assert.Single(malignancies, m => roll >= m.RandomMinimum && roll <= m.RandomMaximum));
    }

    private static IEnumerable<string> RulesSources() =>
        Directory.EnumerateFiles(Path.Combine(RepositoryRoot, "005_CharacterManagementData", "src"), "*.cs", SearchOption.AllDirectories)
            .Select(File.ReadAllText);

    private static IEnumerable<string> Literals(string pattern) =>
        RulesSources().SelectMany(text => Regex.Matches(text, pattern).Cast<Match>().Select(m => m.Groups[1].Value)).Distinct();

    private static IEnumerable<T> NamedMembers<T>(T none) where T : struct, Enum =>
        Literals(@"\b" + typeof(T).Name + @"\.(\w+)").Select(name => (T)Enum.Parse(typeof(T), name)).Where(t => !t.Equals(none)).Distinct();

    private sealed class TraitSource(IReadOnlyCrudServicesAsync database) : TraitDatabaseSource<ExtendedCharacterTrait>(database)
    {
        protected override ExtendedCharacterTrait GetCharacterTrait(StandaloneTrait originalTrait, int? howMany = null,
            long? characteristicId = null) => new(originalTrait, howMany, characteristicId);
    }
}
