using CharacterData.data.entities;
using CharacterData.data.mappings;
using WH40kCharacterManager.data.dto;

namespace WH40kCharacterManager.data.mappings;

/// <summary>
/// Closes the generic saving mapping over the extended characteristic DTO and its characteristic
/// entity, with no added members.
/// </summary>
public sealed class ExtendedCharacterCharacteristicMapping
    : SavingMapping<ExtendedCharacterCharacteristic, CharacterCharacteristicEntity>;
