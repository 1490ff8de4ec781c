/*
 * Treats two character powers as equal when power id and count match. The hash uses the same two
 * fields, so equal items always hash alike.
 */
using CharacterData.data.dto.power;

namespace CharacterData.logic.power;

public sealed class CharacterPowerChangeComparer : IEqualityComparer<IReadOnlyCharacterPower>
{
    public bool Equals(IReadOnlyCharacterPower? x, IReadOnlyCharacterPower? y)
    {
        if (x == y)
        {
            return true;
        }

        if (x == null || y == null)
        {
            return false;
        }

        return (x.PowerId, x.HowMany).Equals((y.PowerId, y.HowMany));
    }

    public int GetHashCode(IReadOnlyCharacterPower obj)
    {
        return HashCode.Combine(obj.PowerId, obj.HowMany);
    }
}
