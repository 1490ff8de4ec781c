/*
 * Returns an integer amount of creation points.
 */
namespace CharacterManagementData.logic.points.generation;

public interface ICreationPointsGenerator
{
	int GetPointsAmount();
}
