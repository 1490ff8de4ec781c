/*
 * Pairs a primary update, such as skill or talent base data, with a characteristic and a signed
 * modifier; AlternativeCharacteristicModifierHandler either adds the update to a character or, if
 * the character already has it, applies the modifier. The characteristic is kept both as an enum
 * and as a name. Code construction derives the name from the type, while JSON deserialization
 * rebuilds the type from the name, because only the name is serialized.
 */
namespace CharacterManagementData.logic.characteristics;

using data;
using CharacterData.data;
using CharacterData.data.dto.characteristic;
using data.dto.choiceResult;
using CharacterData.data.enums;
using System.Text.Json.Serialization;

public sealed class AlternativeCharacteristicModifier<
    PrimaryUpdateType>
    : IAlternativeCharacteristicModifier
    where PrimaryUpdateType : IElementThatCanBeEmpty, IElementWithEditableSpeciality
{
    public AlternativeCharacteristicModifier(
        PrimaryUpdateType primaryUpdate,
        CharacteristicType characteristicType = CharacteristicType.UNKNOWN,
        int characteristicModifier = 0,
        params string[] availableSpecialities)
    {
        PrimaryUpdate = primaryUpdate;
        CharacteristicType = characteristicType;
        CharacteristicName = StandaloneCharacteristic.CharacteristicDictionary[CharacteristicType];
        CharacteristicModifier = characteristicModifier;
        AvailableSpecialities = availableSpecialities;
    }

    [JsonConstructor]
    public AlternativeCharacteristicModifier(
        PrimaryUpdateType primaryUpdate,
        string characteristicName,
        int characteristicModifier,
        string[] availableSpecialities)
    {
        PrimaryUpdate = primaryUpdate;
        CharacteristicType = StandaloneCharacteristic.ParseCharacteristicName(characteristicName);
        CharacteristicName = characteristicName;
        CharacteristicModifier = characteristicModifier;
        // A missing specialities array in JSON becomes an empty array, so AvailableSpecialities is
        // not null after deserialization.
        AvailableSpecialities = availableSpecialities ?? [];
    }

    /// <summary>
    /// Empty only when the characteristic type is Unknown and the primary update is also empty; any
    /// other characteristic type makes the modifier non-empty, whatever the update holds.
    /// </summary>
    public bool IsEmpty => CharacteristicType == CharacteristicType.Unknown ? PrimaryUpdate.IsEmpty : false;

    public PrimaryUpdateType PrimaryUpdate { get; }


    /// <summary>
    /// Left out of JSON because the JSON constructor recomputes it from CharacteristicName.
    /// </summary>
    [JsonIgnore]
    public CharacteristicType CharacteristicType { get; }

    public string CharacteristicName { get; }

    public int CharacteristicModifier { get; }
    public string[] AvailableSpecialities { get; }

    /// <summary>
    /// Compares the primary update, characteristic type and modifier only; name and available
    /// specialities are ignored, so two modifiers differing only in specialities are equal.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj is AlternativeCharacteristicModifier<PrimaryUpdateType> modifier)
        {
            return PrimaryUpdate.Equals(modifier.PrimaryUpdate)
                && CharacteristicType == modifier.CharacteristicType
                && CharacteristicModifier == modifier.CharacteristicModifier;
        }

        return false;
    }

    /// <summary>
    /// Hashes the same three members Equals compares, so equal modifiers always produce equal hash
    /// codes.
    /// </summary>
    public override int GetHashCode()
        => HashCode.Combine(PrimaryUpdate, CharacteristicType, CharacteristicModifier);
}
