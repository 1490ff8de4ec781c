/*
 * Turns a roll type and a fixed amount into a points generator. Each call creates a new generator
 * and passes it the same fixed amount.
 */
using System;
using CharacterManagementData.data.enums;

namespace CharacterManagementData.logic.points.generation;

public sealed class CreationPointsGeneratorFactory : ICreationPointsGeneratorFactory
{
    public ICreationPointsGenerator GetGenerator(int fixedAmount, RollType rollType)
    {
        // The default arm catches any RollType value outside the four named ones, such as an
        // integer cast to the enum, and throws ArgumentException.
        return rollType switch
        {
            RollType.D5 => new PointsAmountGeneratorWithD5Roll(fixedAmount),
            RollType.D10 => new PointsAmountGeneratorWithD10Roll(fixedAmount),
            RollType.D10X2 => new PointsAmountGeneratorWith2D10Roll(fixedAmount),
            RollType.NONE => new FixedPointsAmountGenerator(fixedAmount),
            _ => throw new ArgumentException($"Unknown roll type: {rollType}")
        };
    }
}
