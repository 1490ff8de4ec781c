using CharacterData.data;
using CharacterData.data.enums;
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
        static IEnumerable<string> Labels<T>(ElementsToReceiveManager<T> manager) where T : IElementWithLabel
            => manager.ForcedElements.Concat(manager.ChoiceElements.SelectMany(c => c)).Select(e => e.Label);

        var steps = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(stage));

        Assert.NotEmpty(steps);
        Assert.Equal(steps.Count, steps.Select(s => s.Name).Distinct().Count());
        Assert.All(steps.SelectMany(s => Labels(s.SkillManager).Concat(Labels(s.TalentManager)).Concat(Labels(s.TraitManager))
                .Concat(Labels(s.AptitudeManager)).Concat(Labels(s.CharacteristicModifierManager))),
            label => Assert.False(string.IsNullOrWhiteSpace(label)));
    }

    [Fact]
    public void BackgroundGrantsItsSkillsAndTalentAndAsksForAnAptitude()
    {
        var navy = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(CreationStage.Background))
            .Single(s => s.Name == "Imperial Navy");

        Assert.Equal(["Athletics", "Common Lore (Imperial Navy)", "Navigate (Stellar)"],
            navy.SkillManager.ForcedElements.Select(s => s.Label));
        Assert.Equal(["Weapon Training (Solid Projectile)"], navy.TalentManager.ForcedElements.Select(t => t.Label));
        Assert.Equal(["Offence", "Tech"], navy.AptitudeManager.ChoiceElements.Single().Select(a => a.Name));
        Assert.Empty(navy.AptitudeManager.ForcedElements);
    }
}
