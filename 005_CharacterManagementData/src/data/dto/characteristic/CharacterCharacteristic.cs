/*
 * Holds one characteristic of a character, with its value, counters and plans, and compares
 * instances by value.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.characteristic;
using CharacterData.data.entities;
using CharacterManagementData.data.plans.characteristic;
using GenericServices;

namespace CharacterManagementData.data.dto.characteristic;

public sealed class CharacterCharacteristic : DtoWithId, ICharacterCharacteristic,
    ILinkToEntity<CharacterCharacteristicEntity>,
    IEquatable<CharacterCharacteristic>
{
    public CharacterCharacteristic(long characteristicId)
    {
        CharacteristicId = characteristicId;
    }

    public long CharacteristicId { get; }
    public int Value { get; set; }
    public int HowManyUpdates { get; set; }
    public int MinimumValue { get; set; }
    public int EliteBonus { get; set; }
    public List<SimpleCharacteristicPlan> Plans { get; set; } = [];

    /// <summary>
    /// Instances are equal when all six scalar fields match and both plan lists hold equal plans in
    /// the same order.
    /// </summary>
    public bool Equals(CharacterCharacteristic? other)
        => other != null && (Id, CharacteristicId, Value, HowManyUpdates, MinimumValue, EliteBonus)
                         == (other.Id, other.CharacteristicId, other.Value, other.HowManyUpdates, other.MinimumValue, other.EliteBonus)
                         && Plans.SequenceEqual(other.Plans);

    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as CharacterCharacteristic);

    /// <summary>
    /// Hashes only three of the compared fields; equal instances still get equal hashes because
    /// those three are among them.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Id, CharacteristicId, Value);
}
