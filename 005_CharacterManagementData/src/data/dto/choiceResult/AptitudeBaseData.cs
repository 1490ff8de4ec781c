/*
 * Wraps an aptitude enum value as a labeled element whose JSON form is only its display name. The
 * string constructor parses that name back into the enum, and equality and hashing use only the
 * enum, so instances built either way compare equal.
 */
using System;
using CharacterData.data;
using CharacterData.data.dto.aptitude;
using CharacterData.data.enums;
using System.Text.Json.Serialization;

namespace CharacterManagementData.data.dto.choiceResult;

public sealed class AptitudeBaseData : IElementWithLabel,
                                       IEquatable<AptitudeBaseData>
{
    public AptitudeBaseData(AptitudeType type) => Type = type;

    [JsonConstructor]
    public AptitudeBaseData(string name) : this(StandaloneAptitude.ParseAptitudeName(name)) { }

    /// <summary>
    /// Not serialized; on deserialization Type is rebuilt from Name by the string constructor.
    /// </summary>
    [JsonIgnore]
    public AptitudeType Type { get; }

    public string       Name => StandaloneAptitude.AptitudeDictionary[Type];

    [JsonIgnore]
    public string       Label => Name;

    public bool Equals(AptitudeBaseData? other) => !ReferenceEquals(other, null)
                                                   && Type == other.Type;

    public override bool   Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as AptitudeBaseData);

    public override int    GetHashCode() => Type.GetHashCode();

    public override string ToString() => Name;
}
