using CharacterData.data.entities;
using GenericServices;

namespace CharacterData.data.dto.power;

/// <summary>Name of a power set a power belongs to (read from <see cref="PowerSetMatcherEntity"/>).</summary>
public sealed class PowerSet : ILinkToEntity<PowerSetMatcherEntity>
{
	public PowerSet(string name) => Name = name;

	public string Name { get; }

	public override string ToString() => Name;
}
