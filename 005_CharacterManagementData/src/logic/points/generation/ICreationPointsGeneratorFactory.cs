/*
 * Returns a creation points generator chosen from a fixed amount and a roll type.
 */
using CharacterManagementData.data.enums;

namespace CharacterManagementData.logic.points.generation;

public interface ICreationPointsGeneratorFactory
{
	ICreationPointsGenerator GetGenerator(int fixedAmount, RollType rollType);
}
