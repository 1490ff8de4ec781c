/*
 * Checks character rules without the database: what a characteristic upgrade costs for the
 * aptitudes held, how a talent's characteristic requirements combine, what an elite advance
 * grants, and that each creation type's elite advances can all be built. Character builds a
 * CreatedCharacter in memory with only Willpower and Toughness characteristics, both tied to the
 * Willpower and Knowledge aptitudes, plus any named talents. Requirements wraps that character
 * with empty skill and talent sources, so requirement checks see only the character. With writes
 * properties that have no public setter through reflection, filling the DTOs the way the database
 * mapping would.
 */
using System.Reflection;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.data.talentRequirements;
using CharacterManagementData.io.skill;
using CharacterManagementData.io.talent;
using CharacterManagementData.logic;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation;
using CharacterManagementData.logic.elite;
using Xunit;

namespace WH40kCharacterManager.Tests.CharacterManagementData;

public sealed class CharacterRulesTests
{
    /// <summary>
    /// Every characteristic built by Characteristic carries these two aptitudes, and the cost
    /// theory gives the character none, one or both of them.
    /// </summary>
    private static readonly StandaloneAptitude WillpowerAptitude = new("Willpower", true) { Id = 9 };
    private static readonly StandaloneAptitude KnowledgeAptitude = new("Knowledge", false) { Id = 16 };

    /// <summary>
    /// Empty sources: requirement checks here find no skills or talents through them, and no name
    /// counts as specialist.
    /// </summary>
    private sealed class NoSkills : ISkillSource<ISkill>
    {
        public IReadOnlyList<ISkill> GetAllSkills() => [];
        public bool IsSkillSpecialist(string name) => false;
    }

    private sealed class NoTalents : ITalentSource<ITalentFullInfo>
    {
        public IReadOnlyList<ITalentFullInfo> AllTalents => [];
        public bool IsTalentSpecialist(string name) => false;
    }

    /// <summary>Sets a property the database mapping fills (private init).</summary>
    private static T With<T>(T dto, string property, object? value)
    {
        // A PropertyInfo taken from a derived type cannot reach a private setter declared on a
        // base class. So the declaring type is found first, and the property is fetched again from
        // it before SetValue.
        var declaring = dto!.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!.DeclaringType!;
        declaring.GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(dto, value);
        return dto;
    }

    private static ExtendedCharacterCharacteristic Characteristic(string name, long id, int value)
    {
        // FirstAptitude and SecondAptitude are set through With, so each characteristic has
        // Willpower and Knowledge as its two aptitudes.
        var standalone = With(With(new StandaloneCharacteristicWithAptitudes(name) { Id = id },
            "FirstAptitude", WillpowerAptitude), "SecondAptitude", KnowledgeAptitude);
        return new ExtendedCharacterCharacteristic(standalone, value);
    }

    private static CreatedCharacter Character(int willpower, int toughness, params string[] talents)
    {
        // A DH2Default character with the default talent set and 1000 XP to spend. Willpower has
        // id 8 and Toughness id 4, the ids the requirement theory refers to.
        var character = new CreatedCharacter
        {
            Name = "Test", CreationType = "DH2Default", TalentSet = new DH2DefaultTalentSetBuilder().GetTalentSet(), XpToSpend = 1000
        };
        character.SetCharacteristics([Characteristic("Willpower", 8, willpower), Characteristic("Toughness", 4, toughness)]);
        // Talents get ids from 1 in the order named. For example, "Fearless" gets id 1 and "Aura
        // of Faith" gets id 2, each held once.
        foreach (var (name, id) in talents.Select((n, i) => (n, i + 1L)))
        {
            character.AddTalent(new ExtendedCharacterTalent(With(new StandaloneTalent { Id = id }, "Name", name)) { HowMany = 1 });
        }
        return character;
    }

    private static ExtendedRequirementsDataSource Requirements(CreatedCharacter character) => new(character, new NoSkills(), new NoTalents());

    /// <summary>
    /// With Willpower at 30, the first upgrade costs 500 XP with neither aptitude, 250 with one and
    /// 100 with both.
    /// </summary>
    [Theory]
    [InlineData(new string[0], 500)]
    [InlineData(new[] { "Willpower" }, 250)]
    [InlineData(new[] { "Willpower", "Knowledge" }, 100)]
    public void CharacteristicCostsLessForEachOfItsAptitudesTheCharacterHas(string[] aptitudes, int firstUpgradeCost)
    {
        var character = Character(30, 30);
        foreach (var aptitude in new[] { WillpowerAptitude, KnowledgeAptitude }.Where(a => aptitudes.Contains(a.Name)))
        {
            character.AddAptitude(new ExtendedCharacterAptitude(aptitude));
        }

        // Characteristics[0] is Willpower, the first one Character sets, and costs[0] is the price
        // of its first upgrade.
        var costs = new CharacteristicXpManager(character).GetUpgradeXpCosts(character.Characteristics[0]);

        Assert.Equal(firstUpgradeCost, costs[0]);
    }

    /// <summary>
    /// The talent needs Willpower (id 8) of at least 35 as a plain requirement (choice 0), and
    /// either Willpower 50 or Toughness 30 (both choice 1). With 35/25 the group fails, 35/30
    /// passes by Toughness, and 50/10 passes by Willpower. With 30/40 the plain requirement fails
    /// even though the group is met.
    /// </summary>
    [Theory]
    [InlineData(35, 25, false)]
    [InlineData(35, 30, true)]
    [InlineData(50, 10, true)]
    [InlineData(30, 40, false)]
    public void TalentNeedsAllPlainRequirementsAndOneOfEachChoiceGroup(int willpower, int toughness, bool met)
    {
        // CharacteristicId, Threshold and Choice are filled through With, as the database mapping
        // fills them.
        CharacteristicRequirement Requirement(long characteristicId, int threshold, int choice)
            => With(With(With(new CharacteristicRequirement(), "CharacteristicId", (long?)characteristicId), "Threshold", threshold), "Choice", choice);
        // The requirement list is the first constructor argument; the other seven lists are left
        // empty.
        var talent = new StandaloneTalentWithAptitudes(
            [Requirement(8, 35, 0), Requirement(8, 50, 1), Requirement(4, 30, 1)], [], [], [], [], [], [], []);

        var context = new TalentRequirementsCheckContext { RequirementsDataSource = Requirements(Character(willpower, toughness)) };

        Assert.Equal(met, talent.CheckRequirements(context));
    }

    [Fact]
    public void EliteAdvanceGrantsItsGainsOnlyTheFirstTime()
    {
        // Willpower 45 with the talents Fearless and Aura of Faith is enough for the Exorcist
        // requirements to pass.
        var character = Character(45, 30, "Fearless", "Aura of Faith");
        var source = Requirements(character);
        var exorcist = EliteAdvance.CreateNewAdvance(EliteAdvanceType.Exorcist, source, new global::CharacterManagementData.logic.elite.dh2.PsykerAdvanceFactory());
        Assert.True(exorcist.CheckRequirements(source));

        // The gains hold the advance's own data together with the aptitudes, skills, talents and
        // characteristic modifiers it hands out.
        var gains = exorcist.ApplyChoiceChanges(source)!;

        Assert.Equal(EliteAdvanceType.EXORCIST, gains.EliteAdvanceData!.Type);
        Assert.Equal(["Intelligence"], gains.MandatoryAptitudesData.Select(a => a.Name));
        Assert.Equal(["Forbidden Lore (Daemonology)", "Forbidden Lore (Warp)"], gains.MandatorySkillsData.Select(s => s.Label));
        Assert.Equal(["Intellectualization"], gains.MandatoryTalentsData.Select(t => t.Label));
        Assert.Equal(["+5 Intelligence"], gains.MandatoryCharacteristicsModifiers.Select(m => m.Label));

        // Once the character holds the advance, applying it again yields no EliteAdvanceData, so
        // the gains cannot be taken twice.
        character.AddEliteAdvance(gains.EliteAdvanceData);
        Assert.Null(exorcist.ApplyChoiceChanges(source)!.EliteAdvanceData);
    }

    [Theory]
    [InlineData("DH2Default")]
    [InlineData("DH2ObrivelDefault")]
    [InlineData("Borderhammer")]
    [InlineData("RT2Default")]
    [InlineData("RT2Obrivel")]
    [InlineData("OWDefault")]
    [InlineData("OWObrivel")]
    [InlineData("DWObrivel")]
    public void EveryEliteAdvanceOfACreationTypeCanBeTaken(string creationTypeName)
    {
        // The name is parsed for the list of elite advances and the psyker factory, and turned
        // into a builder for the talent sets. The character takes the first possible talent set.
        var creationType = creationTypeName.ParseCreationType();
        var fullData = creationTypeName.ToCreationBuilder().GetCreationTypeFullBaseData();
        var character = new CreatedCharacter { Name = "Test", CreationType = creationTypeName, TalentSet = fullData.PossibleTalentSets[0] };
        var source = Requirements(character);

        // Each advance is built with the creation type's own psyker factory.
        var advances = creationType.EliteAdvances.Select(type => EliteAdvance.CreateNewAdvance(type, source, creationType.PsykerFactory)).ToList();

        // Comparing the distinct names with the number of listed types also fails if two types
        // build advances with the same name.
        Assert.Equal(creationType.EliteAdvances.Count, advances.Select(a => a.Name).Distinct().Count());
    }
}
