/*
 * Describes a trait given at creation by type, an optional count and an optional characteristic
 * id, with value equality.
 */
using System;
using CharacterData.data;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;

namespace CharacterManagementData.data.dto.choiceResult;

public sealed class TraitBaseData : IElementWithLabel,
                                    IEquatable<TraitBaseData>
{
    /// <summary>
    /// Placeholder that uses the UNKNOWN type.
    /// </summary>
    public static TraitBaseData Empty { get; } = new(TraitType.UNKNOWN);

    public TraitBaseData(TraitType type, int? howMany = null, long? characteristicId = null)
    {
        Type             = type;
        HowMany          = howMany;
        CharacteristicId = characteristicId;
    }

    public TraitType Type { get; }

    public int? HowMany { get; }

    public long? CharacteristicId { get; }

    public string Name => StandaloneTrait.TraitDictionary[Type];

    /// <summary>
    /// Adds the count when present, e.g. HowMany 2 gives "Name (2)"; a null count shows just the
    /// name.
    /// </summary>
    public string Label => HowMany == null ? Name : $"{Name} ({HowMany})";

    /// <summary>
    /// All three fields must match, so the same type with counts 1 and 2 counts as two different
    /// traits.
    /// </summary>
    public bool Equals(TraitBaseData? other) => !ReferenceEquals(other, null)
                                                && Type == other.Type
                                                && HowMany == other.HowMany
                                                && CharacteristicId == other.CharacteristicId;

    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as TraitBaseData);

    public override int GetHashCode() => HashCode.Combine(Type, HowMany, CharacteristicId);

    public override string ToString() => Label;
}
