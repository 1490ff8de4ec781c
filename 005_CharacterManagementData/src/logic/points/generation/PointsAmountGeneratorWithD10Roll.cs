/*
 * Produces its random points from one GetHardRandomPoints call on the base class's Randomizer.
 */
namespace CharacterManagementData.logic.points.generation;

public sealed class PointsAmountGeneratorWithD10Roll : PointsAmountGeneratorWithRoll
{
    public PointsAmountGeneratorWithD10Roll(int pointsAmount, Randomizer? randomizer = null) : base(pointsAmount, randomizer)
    {
    }

    protected override int GetRandomPointsAmount() => Randomizer.GetHardRandomPoints();
}
