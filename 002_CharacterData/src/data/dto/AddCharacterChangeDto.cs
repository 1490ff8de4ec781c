/*
 * Immutable input for recording one character change: the character's id, when the change happened
 * and its change set, linked to CharacterChangeEntity through the GenericServices ILinkToEntity
 * marker.
 */
using CharacterData.data.entities.change;
using GenericServices;
using System;

namespace CharacterData.data.dto;

public sealed class AddCharacterChangeDto : ILinkToEntity<CharacterChangeEntity> {
    public AddCharacterChangeDto(long characterId, DateTime changeTimestamp, CharacterChangeSet changeSet) {
        CharacterId = characterId;
        ChangeTimestamp = changeTimestamp;
        ChangeSet = changeSet;
    }

    public long CharacterId { get; }

    public DateTime ChangeTimestamp { get; }

    public CharacterChangeSet ChangeSet { get; }
}
