/*
 * Decides whether two character characteristics count as the same for change detection. Entries
 * match only when id, value and update count all match.
 */
using CharacterData.data.dto.characteristic;

namespace CharacterData.logic.characteristic;

public sealed class CharacterCharacteristicChangeComparer : IEqualityComparer<IReadOnlyCharacterCharacteristic>
{
    public bool Equals(IReadOnlyCharacterCharacteristic? x, IReadOnlyCharacterCharacteristic? y)
    {
        // The same reference, including both being null, counts as equal.
        if (x == y)
        {
            return true;
        }

        if (x == null || y == null)
        {
            return false;
        }

        return (x.CharacteristicId, x.Value, x.HowManyUpdates)
               .Equals((y.CharacteristicId, y.Value, y.HowManyUpdates));
    }

    public int GetHashCode(IReadOnlyCharacterCharacteristic obj)
    {
        // Uses the same three fields as Equals, so equal items always hash alike.
        return HashCode.Combine(obj.CharacteristicId, obj.Value, obj.HowManyUpdates);
    }
}
