/*
 * Holds one trait of a character: the trait id, an optional characteristic id and count, and a
 * value, with equality on Id, TraitId, CharacteristicId and HowMany.
 */
using System.ComponentModel;
using CharacterData.data.dto;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using GenericServices;

namespace CharacterManagementData.data.dto.trait;

public sealed class CharacterTrait : DtoWithId, ICharacterTrait, ILinkToEntity<CharacterTraitEntity>, IEquatable<CharacterTrait>
{
    #region Законченные, проверенные свойства
    public required long TraitId { get; init; }

    [ReadOnly(true)]
    public long? CharacteristicId { get; init; }

    [ReadOnly(true)]
    public int? HowMany { get; set; }

    public int? Value { get; set; }
    #endregion

    #region IEquatable<CharacterTrait>

    /// <summary>
    /// Value is not compared, so instances differing only in Value are equal.
    /// </summary>
    public bool Equals(CharacterTrait? other)
        => other != null
           && (Id, TraitId, CharacteristicId, HowMany)
              == (other.Id, other.TraitId, other.CharacteristicId, other.HowMany);

    #endregion

    public override bool Equals(object? obj)
        => ReferenceEquals(this, obj) || Equals(obj as CharacterTrait);

    /// <summary>
    /// Hashing only Id and TraitId still agrees with Equals, because equal instances share both
    /// values.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(Id, TraitId);
}
