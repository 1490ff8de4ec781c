/*
 * Produces its random points from one GetLightRandomPoints call on the base class's Randomizer.
 */
namespace CharacterManagementData.logic.points.generation;

public sealed class PointsAmountGeneratorWithD5Roll : PointsAmountGeneratorWithRoll
{
    public PointsAmountGeneratorWithD5Roll(int pointsAmount, Randomizer? randomizer = null) : base(pointsAmount, randomizer)
    {
    }

    protected override int GetRandomPointsAmount() => Randomizer.GetLightRandomPoints();
}
