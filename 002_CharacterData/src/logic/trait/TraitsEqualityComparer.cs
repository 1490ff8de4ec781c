using CharacterData.data.dto.trait;

namespace CharacterData.logic.trait;

/// <summary>
/// Traits are equal when they are the same trait tied to the same characteristic.
/// </summary>
public sealed class TraitsEqualityComparer : IEqualityComparer<IReadOnlyCharacterTrait>
{
    public bool Equals(IReadOnlyCharacterTrait? x, IReadOnlyCharacterTrait? y)
    {
        if (x == null || y == null)
        {
            return x == null && y == null;
        }
        return (x.TraitId, x.CharacteristicId).Equals((y.TraitId, y.CharacteristicId));
    }

    public int GetHashCode(IReadOnlyCharacterTrait obj) => HashCode.Combine(obj.TraitId, obj.CharacteristicId);
}
