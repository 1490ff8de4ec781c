/*
 * Adds a random part, supplied by each subclass, to the fixed amount. GetPointsAmount is sealed,
 * so with a fixed 20 and a random 7 every subclass returns 27.
 */
namespace CharacterManagementData.logic.points.generation;

public abstract class PointsAmountGeneratorWithRoll : FixedPointsAmountGenerator
{
    protected Randomizer Randomizer { get; }
    
    protected PointsAmountGeneratorWithRoll(int pointsAmount, Randomizer? randomizer = null) : base(pointsAmount)
    {
        Randomizer = randomizer ?? new Randomizer();
    }
 
    protected abstract int GetRandomPointsAmount();
    
    public sealed override int GetPointsAmount()
    {
        return base.GetPointsAmount() + GetRandomPointsAmount();
    }
}
