/*
 * Read shape of a stored character change without the character id: its timestamp and change set,
 * linked to CharacterChangeEntity, with ChangeTimestamp marked ReadOnly(true) for editors.
 */
using CharacterData.data.entities.change;
using GenericServices;
using System;
using System.ComponentModel;

namespace CharacterData.data.dto;

public sealed class CharacterChangeBaseDataDto : ILinkToEntity<CharacterChangeEntity> {
    public CharacterChangeBaseDataDto(DateTime changeTimestamp, CharacterChangeSet changeSet) {
        ChangeTimestamp = changeTimestamp;
        ChangeSet = changeSet;
    }

    [ReadOnly(true)]
    public DateTime ChangeTimestamp { get; }

    public CharacterChangeSet ChangeSet { get; }
}
