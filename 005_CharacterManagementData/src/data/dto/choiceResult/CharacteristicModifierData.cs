/*
 * Pairs a characteristic with a signed integer modifier, serialized as the characteristic's
 * display name plus the value. Type is the stored field, and the JSON constructor sets it by
 * passing the name through the Name init accessor, which parses it.
 */
using System;
using CharacterData.data;
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using System.Text.Json.Serialization;

namespace CharacterManagementData.data.dto.choiceResult;

public class CharacteristicModifierData : IElementWithLabel
{
    public CharacteristicModifierData(CharacteristicType type, int value)
    {
        Type  = type;
        Value = value;
    }

    [JsonConstructor]
    public CharacteristicModifierData(string name, int value)
    {
        Name  = name;
        Value = value;
    }

    public string Name
    {
        get => StandaloneCharacteristic.CharacteristicDictionary[Type];
        private init => Type = StandaloneCharacteristic.TryParseCharacteristicName(value);
    }

    [JsonIgnore]
    public CharacteristicType Type { get; private set; }

    public int Value { get; set; }

    /// <summary>
    /// Only positive values get an explicit plus: 5 gives +5 Name, -3 gives -3 Name, and 0 gives 0
    /// Name.
    /// </summary>
    public virtual string Label => $"{(Value > 0 ? @"+" : string.Empty)}{Value} {Name}";

    /// <summary>
    /// Compares only Type and Value, so objects built from either constructor compare equal.
    /// </summary>
    public override bool Equals(object? obj) => obj is CharacteristicModifierData a
                                                && Type  == a.Type
                                                && Value == a.Value;

    public override int GetHashCode() => HashCode.Combine(Type, Value);

    public override string ToString() => Label;
}
