/*
 * Checks characteristic rolls against scripted dice, and creation points against many real draws,
 * for each dice type.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic;
using CharacterManagementData.logic.characteristics.random;
using CharacterManagementData.logic.points.generation;
using Xunit;

namespace WH40kCharacterManager.Tests.CharacterManagementData;

public sealed class CharacteristicGenerationTests
{
    /// <summary>Dice that fall as given, in order.</summary>
    private sealed class FixedDice(params int[] faces) : Random
    {
        private readonly Queue<int> _faces = new(faces);

        public override int Next(int minValue, int maxValue)
        {
            int face = _faces.Dequeue();
            Assert.InRange(face, minValue, maxValue - 1);
            return face;
        }
    }

    [Fact]
    public void CharacteristicRollBelowTheMinimumIsRolledAgain()
    {
        // With a minimum of 6, the first two faces make 1 + 3 = 4, which is rolled again. The next
        // two make 2 + 4 = 6, which is kept.
        var generator = new SimpleRandomCharacteristicValueGenerator(6, new Randomizer(new FixedDice(1, 3, 2, 4)));

        Assert.Equal(6, generator.GetRoll(CharacteristicType.Agility));
    }

    [Theory]
    [InlineData(RollType.NONE)]
    [InlineData(RollType.D5)]
    [InlineData(RollType.D10)]
    [InlineData(RollType.D10X2)]
    public void CreationPointsAreTheFixedAmountPlusARollWithinTheDiceRange(RollType rollType)
    {
        var generator = new CreationPointsGeneratorFactory().GetGenerator(3, rollType);
        int[] range = rollType.ToRange();

        // Across 300 draws, every amount must lie within 3 plus the ends of the dice range. A
        // range with distinct ends must give more than one value, and a range with equal ends must
        // give the same value every time.
        var amounts = Enumerable.Range(0, 300).Select(_ => generator.GetPointsAmount()).ToList();

        Assert.All(amounts, amount => Assert.InRange(amount, 3 + range[0], 3 + range[1]));
        Assert.Equal(range[0] != range[1], amounts.Distinct().Count() > 1);
    }
}
