/*
 * Checks the creation steps the step factory offers for each stage, and how chosen step outputs
 * become a character's skills. The stage theory and the Imperial Navy test read the step lists
 * directly. The last test fills a CreationStepsStorage with two outputs built by Output, then runs
 * SkillGenerator over it. The skill source it uses makes each skill from its SkillType.
 */
using System.Collections.Immutable;
using CharacterData.data;
using CharacterData.data.dto;
using CharacterData.data.dto.skill;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.io.skill;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.skill;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.common;
using CharacterManagementData.logic.creation.step.factory;
using Xunit;

namespace WH40kCharacterManager.Tests.CharacterManagementData;

public sealed class CreationStepTests
{
    [Theory]
    [InlineData(CreationStage.HomeworldDh2)]
    [InlineData(CreationStage.HomeworldRt2)]
    [InlineData(CreationStage.Background)]
    [InlineData(CreationStage.ObrivelBackground)]
    [InlineData(CreationStage.Role)]
    [InlineData(CreationStage.Divinations)]
    [InlineData(CreationStage.Birthright)]
    [InlineData(CreationStage.Lure)]
    [InlineData(CreationStage.Trials)]
    [InlineData(CreationStage.Motivation)]
    [InlineData(CreationStage.Career)]
    [InlineData(CreationStage.Origin)]
    [InlineData(CreationStage.Officer)]
    [InlineData(CreationStage.RegimentalType)]
    [InlineData(CreationStage.Training)]
    [InlineData(CreationStage.Drawback)]
    [InlineData(CreationStage.Chapter)]
    [InlineData(CreationStage.DeathwatchSpeciality)]
    [InlineData(CreationStage.OwSpeciality)]
    public void EveryStageOffersStepsWithDistinctNamesAndNamedElements(CreationStage stage)
    {
        // Collects the labels of the forced elements and of every option in every choice group, so
        // an unnamed optional element is caught too.
        static IEnumerable<string> Labels<T>(ElementsToReceiveManager<T> manager) where T : IElementWithLabel
            => manager.ForcedElements.Concat(manager.ChoiceElements.SelectMany(c => c)).Select(e => e.Label);

        var steps = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(stage));

        Assert.NotEmpty(steps);
        // Step names within a stage must not repeat, since steps are looked up by name.
        Assert.Equal(steps.Count, steps.Select(s => s.Name).Distinct().Count());
        Assert.All(steps.SelectMany(s => Labels(s.SkillManager).Concat(Labels(s.TalentManager)).Concat(Labels(s.TraitManager))
                .Concat(Labels(s.AptitudeManager)).Concat(Labels(s.CharacteristicModifierManager))),
            label => Assert.False(string.IsNullOrWhiteSpace(label)));
    }

    [Fact]
    public void BackgroundGrantsItsSkillsAndTalentAndAsksForAnAptitude()
    {
        // Imperial Navy forces three skills and one talent, gives no forced aptitude, and offers
        // one choice between Offence and Tech.
        var navy = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(CreationStage.Background))
            .Single(s => s.Name == "Imperial Navy");

        Assert.Equal(["Athletics", "Common Lore (Imperial Navy)", "Navigate (Stellar)"],
            navy.SkillManager.ForcedElements.Select(s => s.Label));
        Assert.Equal(["Weapon Training (Solid Projectile)"], navy.TalentManager.ForcedElements.Select(t => t.Label));
        Assert.Equal(["Offence", "Tech"], navy.AptitudeManager.ChoiceElements.Single().Select(a => a.Name));
        Assert.Empty(navy.AptitudeManager.ForcedElements);
    }

    /// <summary>
    /// Builds each skill from the static skill dictionary with its SkillType as its id, so
    /// SkillGenerator needs no database.
    /// </summary>
    private sealed class Skills : ICharacterSkillSource<StandaloneSkill, ExtendedCharacterSkill>
    {
        public ExtendedCharacterSkill GetCharacterSkillByType(SkillType type, string? speciality = null)
            => new(new StandaloneSkill(StandaloneSkill.SkillDictionary[type]) { Id = (long)type }, speciality);

        public bool IsSkillSpecialist(string name) => false;
    }

    /// <summary>
    /// Builds a stage output from the step's forced aptitudes, talents, traits and modifiers, its
    /// forced skills plus the extra skills passed in, and its two alternative characteristic
    /// modifiers as one-element lists. Disorders and the other lists are empty, the numbers are
    /// zero and the last argument is null.
    /// </summary>
    private static ChosenCreationStageOutput Output(CommonCreationStepChoicesSet step, params SkillBaseData[] chosenSkills)
        => new(step.Name, [step.GetChosenStepBaseData()], step.AptitudeManager.ForcedElements, step.TalentManager.ForcedElements,
            [.. step.SkillManager.ForcedElements, .. chosenSkills], step.TraitManager.ForcedElements,
            step.CharacteristicModifierManager.ForcedElements, Array.Empty<Disorder>(), [], [],
            [step.AlternativeCharacteristicModifierForTalent], [step.AlternativeCharacteristicModifierForSkill], 0, 0, 0, 0, 0, null);

    [Fact]
    public void ChosenStepsGiveTheCharacterTheirSkillsAndRaiseASkillGivenTwice()
    {
        var navy = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(CreationStage.Background))
            .Single(s => s.Name == "Imperial Navy");
        // The storage is made for exactly the two stages whose outputs are set below.
        var storage = new CreationStepsStorage(ImmutableList.Create(CreationStage.Background, CreationStage.Role));
        // ChoiceElements[0][1] is the second option of Imperial Navy's first skill choice; the
        // expected labels show it as Intimidate.
        storage.SetStandardCreationStageOutput(Output(navy, navy.SkillManager.ChoiceElements[0][1]), CreationStage.Background);
        // A bare step named Drilled gives only Athletics, which Imperial Navy already forces.
        storage.SetStandardCreationStageOutput(Output(new CommonCreationStepChoicesSet("Drilled"), new SkillBaseData(SkillType.ATHLETICS)),
            CreationStage.Role);
        var character = new CreatedCharacter { CreationType = "DH2Default", TalentSet = new DH2DefaultTalentSetBuilder().GetTalentSet() };

        new SkillGenerator(new Skills()).Generate(character, storage);

        // Athletics is given by both steps, so it ends at rank 2. Every other skill is given once
        // and has rank 1. The labels are sorted, so the generation order does not matter.
        Assert.Equal(["Athletics 2", "Common Lore (Imperial Navy) 1", "Intimidate 1", "Navigate (Stellar) 1"],
            character.Skills.Select(s => $"{s.Label} {s.Rank}").OrderBy(l => l));
        // Chosen steps come back in the order their stages were set, Background before Role.
        Assert.Equal(["Imperial Navy", "Drilled"], storage.GetAllChosenStepsToSaveInCharacter().Select(s => s.Name));
    }
}
