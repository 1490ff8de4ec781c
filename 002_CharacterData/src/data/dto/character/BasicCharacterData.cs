using CharacterData.data.dto.character.interfaces;
using CharacterData.data.entities;
using GenericServices;
using System.ComponentModel;

namespace CharacterData.data.dto.character;

/// <summary>
/// Name and identity of a stored character, for lists of characters (local or in the external store).
/// </summary>
public sealed class BasicCharacterData : DtoWithId, IReadOnlyCharacterWithName, ILinkToEntity<CharacterEntity>
{
    [ReadOnly(true)]
    public string Name { get; init; } = null!;

    [ReadOnly(true)]
    public string CreationType { get; init; } = null!;

    public override string ToString() => $"{Name} ({CreationType})";
}
