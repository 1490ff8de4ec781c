/*
 * Looks up one characteristic of a named character by type or by name, and throws an exception
 * instead of returning nothing.
 */
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using CharacterData.exception;

namespace CharacterData.data.dto.character.interfaces.characteristic;

public static class CharacterWithNamesAndReadableCharacteristicsExtensions
{
    /// <summary>
    /// Returns the single match. No match throws CharacterLacksCharacteristicException with the
    /// type and the character's name, and two or more matches make SingleOrDefault throw
    /// InvalidOperationException.
    /// </summary>
    public static CharacteristicDto GetCharacteristicByType<CharacteristicDto>(
        this ICharacterWithNamesAndReadableCharacteristics<CharacteristicDto> character, CharacteristicType type)
        where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName
        => character.Characteristics.SingleOrDefault(c => c.Type == type)
           ?? throw new CharacterLacksCharacteristicException(type, character.Name);

    /// <summary>
    /// Works like the type lookup but compares names with exact, case-sensitive string equality, so
    /// "strength" does not find a characteristic named "Strength".
    /// </summary>
    public static CharacteristicDto GetCharacteristicByName<CharacteristicDto>(
        this ICharacterWithNamesAndReadableCharacteristics<CharacteristicDto> character, string name)
        where CharacteristicDto : IReadOnlyCharacterCharacteristicWithName
        => character.Characteristics.SingleOrDefault(c => c.Name == name)
           ?? throw new CharacterLacksCharacteristicException(name, character.Name);
}
