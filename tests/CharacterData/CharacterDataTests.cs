/*
 * Checks the character data types in memory, with no database. The first class covers name-to-type
 * parsing, talent sets per creation type, elite advance lookup and creation stages. The second
 * class covers CharacterChangesChecker, which compares a stored character with the one being
 * saved. It builds both from one Create helper that varies only the fields compared.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic;
using CharacterData.logic.elite;
using CharacterData.logic.mutation;
using CharacterData.logic.talentSet;
using Xunit;

namespace WH40kCharacterManager.Tests.CharacterData;

public sealed class CharacterDataTests
{
    [Fact]
    public void EveryNameParsesBackToItsTypeAndCallerSpellingsAreTheSameType()
    {
        // For every dictionary entry, parsing the display name must return that entry's key.
        Assert.All(StandaloneSkill.SkillDictionary, p => Assert.Equal(p.Key, StandaloneSkill.ParseSkillName(p.Value)));
        Assert.All(StandaloneTrait.TraitDictionary, p => Assert.Equal(p.Key, StandaloneTrait.ParseTraitName(p.Value)));
        Assert.All(StandaloneAptitude.AptitudeDictionary, p => Assert.Equal(p.Key, StandaloneAptitude.ParseAptitudeName(p.Value)));
        Assert.All(StandaloneCharacteristic.CharacteristicDictionary,
            p => Assert.Equal(p.Key, StandaloneCharacteristic.ParseCharacteristicName(p.Value)));

        // Other spellings, such as Common Lore and Weapon Skill, must map to the same types as the
        // dictionary names.
        Assert.Equal(SkillType.CommonLore, StandaloneSkill.ParseSkillName("Common Lore"));
        Assert.Equal(CharacteristicType.WS, StandaloneCharacteristic.ParseCharacteristicName("Weapon Skill"));
        Assert.Equal(TraitType.UnnaturalSenses, StandaloneTrait.ParseTraitName("Unnatural Senses"));
        Assert.Equal(AptitudeType.Ballistic, StandaloneAptitude.ParseAptitudeName("Ballistic Skill"));

        // TryParse returns UNKNOWN for an unknown name, while the Parse methods for skills and
        // traits throw ArgumentOutOfRangeException.
        Assert.Equal(CharacteristicType.UNKNOWN, StandaloneCharacteristic.TryParseCharacteristicName("Luck"));
        Assert.Throws<ArgumentOutOfRangeException>(() => StandaloneSkill.ParseSkillName("Luck"));
        Assert.Throws<ArgumentOutOfRangeException>(() => StandaloneTrait.ParseTraitName("Luck"));
    }

    [Theory]
    [InlineData("DH2Default", "Default", false)]
    [InlineData("RT2Default", "Default", false)]
    [InlineData("OWDefault", "Default", false)]
    [InlineData("ObrivelDefault", "Obrivel", true)]
    [InlineData("OWObrivel", "Obrivel", true)]
    [InlineData("DWObrivel", "Obrivel", true)]
    public void TalentSetsOfCreationTypes(string name, string mutationSet, bool custom)
    {
        var talentSet = TalentSet.ParseTalentSetName(name);

        Assert.Equal(name, talentSet.Name);
        Assert.Equal(mutationSet, talentSet.Name.ToMutationSet());
        Assert.Equal(custom, TalentSet.CustomTalentSets.Contains(talentSet.Name));
        // Appending X gives an unknown name, which must throw instead of matching a prefix.
        Assert.Throws<ArgumentOutOfRangeException>(() => TalentSet.ParseTalentSetName(name + "X"));
    }

    [Theory]
    [InlineData("DH2Default", "DH2Psychic")]
    [InlineData("OWObrivel", "OWPsychic")]
    public void AdvancesAddTheirTalentSetsPerCreationType(string creationType, string psykerSet)
    {
        // Of the three advances, Psyker adds the creation type's psychic set, Astropath adds
        // Astropath and Sergeant adds none, so two sets come back in that order.
        var sets = EliteAdvanceDataManager.GetTalentSetsForAdvances(
            [EliteAdvanceType.Psyker, EliteAdvanceType.Astropath, EliteAdvanceType.Sergeant], creationType);

        Assert.Equal([psykerSet, "Astropath"], sets);
        // DH1 is not a creation type with a Psyker set, so the lookup throws.
        Assert.Throws<ArgumentException>(() => EliteAdvanceDataManager.GetTalentSetForAdvanceType(EliteAdvanceType.Psyker, "DH1"));
    }

    [Theory]
    [InlineData(EliteAdvanceType.SanctionedPsyker, "Sanctioned Psyker")]
    [InlineData(EliteAdvanceType.TzeentchianFlameMaster, "Tzeentchian Flame Master")]
    [InlineData(EliteAdvanceType.Militant, "Militant")]
    public void EliteAdvanceDataPerType(EliteAdvanceType type, string name)
    {
        var advance = new EliteAdvanceData(type) { Active = true };

        Assert.Equal(name, advance.Name);
        // Building an advance from its display name must give back the type. GetTypeByName returns
        // INVALID for an unknown name instead of throwing.
        Assert.Equal(type, new EliteAdvanceData(name).Type);
        Assert.Equal(EliteAdvanceType.PSYKER, EliteAdvanceData.GetTypeByName("Psy"));
        Assert.Equal(EliteAdvanceType.INVALID, EliteAdvanceData.GetTypeByName("Nobody"));
    }

    [Theory]
    [InlineData("DH2Default", CreationStage.HOMEWORLD_DH2, CreationStage.BACKGROUND)]
    [InlineData("RT2Obrivel", CreationStage.HOMEWORLD_RT2_OBRIVEL, CreationStage.BACKGROUND_OBRIVEL)]
    public void CreationStepsKnowTheirStagePerCreationType(string creationType, CreationStage homeworld, CreationStage background)
    {
        // The step gets the background stage's dictionary entry. GetStageType must map it back to
        // the stage for the given creation type.
        var step = new CreationStep("Adeptus Arbites", CreationStep.StagesDictionary[background], "");

        Assert.Equal(homeworld, CreationStep.GetHomeworldTypeForCreationType(creationType));
        Assert.Equal(background, step.GetStageType(creationType));
        Assert.Equal(background, CreationStep.GetBackgroundTypeForCreationType(creationType));
    }
}

public sealed class CharacterChangesCheckerTests
{
    /// <summary>
    /// Closes the generic character with the Extended types and adds no members.
    /// </summary>
    private sealed class TestCharacter : StandardCharacter<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill,
        ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower, ExtendedCharacterMutation, ExtendedCharacterMalignancy>;

    /// <summary>
    /// The ids are set because the change lists report changes by id; 664 expects 5 for Agility.
    /// </summary>
    private static readonly StandaloneCharacteristic Agility = new("Agility") { Id = 5 };
    private static readonly StandaloneSkill Acrobatics = new("Acrobatics") { Id = 1 };

    /// <summary>
    /// Only the name, XP to spend, Agility value, Acrobatics rank and elite advances vary. XpSpent
    /// stays 100 in every character.
    /// </summary>
    private static TestCharacter Create(string name, int xpToSpend, int agility, int acrobaticsRank, params EliteAdvanceData[] advances) => new()
    {
        Name = name, CreationType = "DH2Default", TalentSet = TalentSet.ParseTalentSetName("DH2Default"), Wounds = 10,
        XpSpent = 100, XpToSpend = xpToSpend,
        Characteristics = [new ExtendedCharacterCharacteristic(Agility, agility)],
        Skills = [new ExtendedCharacterSkill(Acrobatics) { Rank = acrobaticsRank }],
        EliteAdvances = advances,
    };

    [Fact]
    public void ListsWhatChangedSinceTheStoredCharacterAndNothingWhenNothingDid()
    {
        var stored = Create("Bob", 200, 30, 1);
        var saved = Create("Robert", 300, 35, 2, new EliteAdvanceData(EliteAdvanceType.PSYKER) { Rating = 1 });

        var changes = new CharacterChangesChecker(stored).Check(saved)!;

        // XpAdded is 300 − 200 = 100, Agility changes by 35 − 30 = 5, and the Acrobatics rank by 2
        // − 1 = 1.
        Assert.Equal(("Bob", "Robert", 100), (changes.OldName, changes.NewName, changes.XpAdded));
        Assert.Equal((5L, 5), (changes.CharacteristicChanges.Single().Id, changes.CharacteristicChanges.Single().ValueChange));
        Assert.Equal((1L, 1), (changes.SkillChanges.Single().Id, changes.SkillChanges.Single().ValueChange));
        Assert.True(changes.EliteAdvanceChanges.Single().New);
        // Talent changes are null, not an empty list, when no talent changed. An identical
        // character makes the whole result null.
        Assert.Null(changes.TalentChanges);
        Assert.Null(new CharacterChangesChecker(stored).Check(Create("Bob", 200, 30, 1)));
    }

    [Fact]
    public void APowerBoughtAndUnboughtBeforeSavingIsNoChange()
    {
        var saved = Create("Bob", 200, 30, 1);
        // A power added with HowMany 0 was bought and unbought again, so the checker must report
        // no change at all.
        saved.AddPower(new ExtendedCharacterPower(new StandalonePower([]) { Id = 2 }) { HowMany = 0 });

        Assert.Null(new CharacterChangesChecker(Create("Bob", 200, 30, 1)).Check(saved));
    }
}
