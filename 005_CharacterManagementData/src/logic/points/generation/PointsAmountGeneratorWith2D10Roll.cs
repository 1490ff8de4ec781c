/*
 * Produces its random points as the sum of two separate GetHardRandomPoints calls on the base
 * class's Randomizer.
 */
namespace CharacterManagementData.logic.points.generation;

public sealed class PointsAmountGeneratorWith2D10Roll : PointsAmountGeneratorWithRoll
{
    public PointsAmountGeneratorWith2D10Roll(int pointsAmount, Randomizer? randomizer = null) : base(pointsAmount, randomizer)
    {
    }

    protected override int GetRandomPointsAmount() => Randomizer.GetHardRandomPoints() + Randomizer.GetHardRandomPoints();
}
