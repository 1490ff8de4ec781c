/*
 * Kinds of points choice a creation step may involve.
 */
namespace CharacterManagementData.data.enums;

public enum PointsChoiceType
{
    NONE,
    CORRUPTION,
    INSANITY,
    CHOICE,
    BOTH
}
