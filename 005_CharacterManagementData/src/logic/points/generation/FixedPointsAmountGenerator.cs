/*
 * Returns the amount given at construction on every call. The method is virtual so that roll-based
 * subclasses can add to it.
 */
namespace CharacterManagementData.logic.points.generation;

public class FixedPointsAmountGenerator : ICreationPointsGenerator
{
    private readonly int _pointsAmount;
    
    public FixedPointsAmountGenerator(int pointsAmount)
	{
	    _pointsAmount = pointsAmount;
	}
	
	public virtual int GetPointsAmount()
	{
		return _pointsAmount;
	}
}
