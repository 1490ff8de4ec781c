/*
 * Converts a roll type into the lowest and highest value it can produce, returned as a two-element
 * array.
 */
using CharacterManagementData.data.dto;
using System;

namespace CharacterManagementData.data.enums;

public static class RollTypeExtensions
{
    /// <summary>
    /// D10X5 gives [5, 50]; a value not declared in the enum throws ArgumentException.
    /// </summary>
    public static int[] ToRange(this RollType rollType)
    => rollType switch
    {
        RollType.NONE => [0, 0],
        RollType.D5 => [1, 5],
        RollType.D10 => [1, 10],
        RollType.D10X2 => [2, 20],
        RollType.D10X5 => [5, 50],
        RollType.D99 => [1, 99],
        _ => throw new ArgumentException($"Wrong roll type: {rollType}", nameof(rollType)),
    };
}
