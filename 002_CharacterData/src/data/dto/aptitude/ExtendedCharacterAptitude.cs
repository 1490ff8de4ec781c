/*
 * Per-character aptitude DTO that wraps a StandaloneAptitude and forwards its name, type and
 * label. Of these forwarded values, only AptitudeId is left for JSON serialization. Equality,
 * hashing and cloning all go through the wrapped aptitude, so two wrappers compare equal whenever
 * their aptitude types match, whatever their own Id.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto.aptitude;

public sealed class ExtendedCharacterAptitude : DtoWithId, ICharacterAptitude, ICharacterAptitudeWithName, IElementWithLabel, ILinkToEntity<CharacterAptitudeEntity>, IEquatable<ExtendedCharacterAptitude>, ICloneable {
	private readonly StandaloneAptitude _aptitude;

	public ExtendedCharacterAptitude(StandaloneAptitude aptitude) {
		_aptitude = aptitude;
	}
	/// <summary>
	/// Passes on the reference to the same StandaloneAptitude, so Clone yields a new wrapper that
	/// shares the original's aptitude.
	/// </summary>
	public ExtendedCharacterAptitude(ExtendedCharacterAptitude original)
		: this(original._aptitude) { }



	public long AptitudeId => _aptitude.Id;
	[JsonIgnore]
	public string Name => _aptitude.Name;
	[JsonIgnore]
	public AptitudeType Type => _aptitude.Type;
	[JsonIgnore]
	public string Label => _aptitude.Label;

	#region Methods overhead
	public object Clone() => new ExtendedCharacterAptitude(this);

	public bool Equals(ExtendedCharacterAptitude? other) => other != null && _aptitude.Equals(other._aptitude);
	public override bool Equals(object? other) => other == this || Equals(other as ExtendedCharacterAptitude);
	public override int GetHashCode() => _aptitude.GetHashCode();

	public override string ToString() => Label;
	#endregion
}
