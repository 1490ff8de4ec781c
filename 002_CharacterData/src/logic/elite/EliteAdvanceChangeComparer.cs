/*
 * Treats two elite advances as equal when type and rating match. Other members, such as the Active
 * flag, are ignored, and the hash uses the same two fields.
 */
using CharacterData.data.dto;

namespace CharacterData.logic.elite;

public sealed class EliteAdvanceChangeComparer : IEqualityComparer<IEliteAdvanceData>
{
    public bool Equals(IEliteAdvanceData? x, IEliteAdvanceData? y)
    {
        if (x == y)
        {
            return true;
        }

        if (x == null || y == null)
        {
            return false;
        }

        return (x.Type, x.Rating).Equals((y.Type, y.Rating));
    }

    public int GetHashCode(IEliteAdvanceData obj)
    {
        return HashCode.Combine(obj.Type, obj.Rating);
    }
}
