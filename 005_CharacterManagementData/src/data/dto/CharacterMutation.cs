/*
 * Data object tying a character to one mutation by MutationId, with an optional wounds bonus,
 * mapped to CharacterMutationEntity; equality and hashing use the (Id, MutationId) pair.
 */
using AutoMapper;
using CharacterData.data.dto;
using CharacterData.data.dto.mutation;
using CharacterData.data.entities;
using CharacterData.data.entities.mutation;
using CharacterData.data.mappings;
using GenericServices;
using System;

namespace CharacterManagementData.data.dto;

public sealed class CharacterMutation: DtoWithId, ICharacterMutation, ILinkToEntity<CharacterMutationEntity>, IEquatable<CharacterMutation>
{
    public required long MutationId { get; init; }
    public int? WoundsBonus { get; set; }

    public bool CorrespondsTo(StandaloneMutation mutation)
        => MutationId == mutation.Id;

    /// <summary>
    /// WoundsBonus is left out, so two objects that differ only in their bonus compare equal and
    /// hash alike.
    /// </summary>
    public bool Equals(CharacterMutation? other)
        => other is not null
            && (Id, MutationId)
                .Equals(( other.Id, other.MutationId ));

    public override bool Equals(object? obj) => obj is CharacterMutation dto && Equals(dto);

    public override int GetHashCode() => HashCode.Combine(Id, MutationId);
}
