/*
 * Kinds of dice roll a creation step may call for.
 */
namespace CharacterManagementData.data.enums;

public enum RollType
{
    NONE,
    D5,
    D10,
    D10X2,
    D10X5,
    D99
}
