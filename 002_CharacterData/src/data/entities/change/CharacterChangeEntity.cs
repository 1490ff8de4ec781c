/*
 * Stored record of one character change: the owning character's id, a timestamp and the change
 * set, with a navigation to the character.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace CharacterData.data.entities.change;

public class CharacterChangeEntity {
    private CharacterChangeEntity() { }

    public long id { get; private set; }

    public long characterId { get; private set; }

    public DateTime changeTimestamp { get; private set; }

    /// <summary>
    /// The whole CharacterChangeSet is kept in a single PostgreSQL jsonb column.
    /// </summary>
    [Column(TypeName = "jsonb")]
    public CharacterChangeSet changeSet { get; private set; }

    // -----------------------
    // Relationships

    public CharacterEntity Character { get; private set; }
}
