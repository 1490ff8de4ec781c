/*
 * Data object tying a character row to one aptitude through AptitudeId, linked to
 * CharacterAptitudeEntity for GenericServices mapping.
 */
using AutoMapper;
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.entities;
using CharacterData.data.mappings;
using GenericServices;
using System;

namespace CharacterManagementData.data.dto;

public sealed class CharacterAptitude: DtoWithId, ICharacterAptitude, IEquatable<CharacterAptitude>, ILinkToEntity<CharacterAptitudeEntity>
{
    public required long AptitudeId { get; init; }

    /// <summary>
    /// Equality compares the (Id, AptitudeId) pair, so both values must match; a null argument
    /// yields false.
    /// </summary>
    public bool Equals(CharacterAptitude? other)
        => other is not null
            && (Id, AptitudeId)
                .Equals(( other.Id, other.AptitudeId ));

    public override bool Equals(object? other) => other is CharacterAptitude dto && Equals(dto);
}
