/*
 * Exception raised when a character lacks a characteristic, which the message names by type, by
 * name or by id.
 */
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using System;

namespace CharacterData.exception {
    public class CharacterLacksCharacteristicException : Exception {
        /// <summary>
        /// The type is turned into its display name through
        /// StandaloneCharacteristic.CharacteristicDictionary.
        /// </summary>
        public CharacterLacksCharacteristicException(CharacteristicType characteristicType, string characterName) : 
            base(
                $"Character {characterName} misses characteristic {StandaloneCharacteristic.CharacteristicDictionary[characteristicType]}") {}
        public CharacterLacksCharacteristicException(string characteristicName, string characterName) : base(
            $"Character {characterName} misses characteristic {characteristicName}") {}
        /// <summary>
        /// The message reads, for example, "Character X misses characteristic with ID 7".
        /// </summary>
        public CharacterLacksCharacteristicException(long characteristicId, string characterName) : base(
            $"Character {characterName} misses characteristic with ID {characteristicId}") {}
    }
}
