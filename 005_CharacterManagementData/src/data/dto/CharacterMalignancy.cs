/*
 * Data object tying a character to one malignancy by MalignancyId, mapped to
 * CharacterMalignancyEntity; equality and hashing both use the (Id, MalignancyId) pair, so equal
 * objects always hash alike.
 */
using AutoMapper;
using CharacterData.data.dto;
using CharacterData.data.dto.malignancy;
using CharacterData.data.entities;
using CharacterData.data.mappings;
using GenericServices;
using System;

namespace CharacterManagementData.data.dto;

public sealed class CharacterMalignancy: DtoWithId, ICharacterMalignancy, ILinkToEntity<CharacterMalignancyEntity>, IEquatable<CharacterMalignancy>
{
    public required long MalignancyId { get; init; }

    /// <summary>
    /// Compares only MalignancyId with the standalone malignancy's Id; this object's own Id plays
    /// no part.
    /// </summary>
    public bool CorrespondsTo(StandaloneMalignancy malignancy)
        => MalignancyId == malignancy.Id;

    public bool Equals(CharacterMalignancy? other)
        => other is not null
            && (Id, MalignancyId)
                .Equals(( other.Id, other.MalignancyId ));

    public override bool Equals(object? obj) => obj is CharacterMalignancy dto && Equals(dto);

    public override int GetHashCode() => HashCode.Combine(Id, MalignancyId);
}
