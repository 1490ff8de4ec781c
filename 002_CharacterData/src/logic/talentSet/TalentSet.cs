/*
 * Identifies a rule set of talents by a fixed name and a display label, and builds one by name
 * through a table of builders. Equality and hashing use the name alone, and ToString shows the
 * label.
 */
using System.Collections.Frozen;

namespace CharacterData.logic.talentSet;

public sealed class TalentSet : ITalentSet, IEquatable<TalentSet>
{
	public TalentSet(string name, string label)
	{
		Name = name;
		Label = label;
	}

	/// <summary>Talent sets of the Obrivel rules (third characteristic aptitude, malignancies).</summary>
	public static IReadOnlyCollection<string> CustomTalentSets { get; } = new[] { "ObrivelDefault", "OWObrivel", "DWObrivel" };

	/// <summary>
	/// Each lookup runs its builder and returns a new instance; results still compare equal because
	/// equality is by name.
	/// </summary>
	private static readonly FrozenDictionary<string, Func<TalentSet>> TalentSetsByName = new Dictionary<string, Func<TalentSet>>
	{
		["DH2Default"] = () => new DH2DefaultTalentSetBuilder().GetTalentSet(),
		["RT2Default"] = () => new RT2DefaultTalentSetBuilder().GetTalentSet(),
		["OWDefault"] = () => new OWDefaultTalentSetBuilder().GetTalentSet(),
		["OWObrivel"] = () => new OWObrivelTalentSetBuilder().GetTalentSet(),
		["ObrivelDefault"] = () => new ObrivelDefaultTalentSetBuilder().GetTalentSet(),
		["DWObrivel"] = () => new DWObrivelTalentSetBuilder().GetTalentSet(),
	}.ToFrozenDictionary();

	/// <summary>
	/// Names are matched exactly and case-sensitively; an unknown name throws
	/// ArgumentOutOfRangeException that includes it.
	/// </summary>
	public static TalentSet ParseTalentSetName(string name)
	{
		if (!TalentSetsByName.TryGetValue(name, out var build))
			throw new ArgumentOutOfRangeException(nameof(name), "Invalid talent set name: " + name);
		return build();
	}

	public string Name { get; }
	public string Label { get; }

	public bool Equals(TalentSet? other) => other is not null && Name == other.Name;
	/// <summary>
	/// There is no reference shortcut here; a null or non-TalentSet argument falls through to
	/// false.
	/// </summary>
	public override bool Equals(object? other) => Equals(other as TalentSet);
	public override int GetHashCode() => Name.GetHashCode();

	public override string ToString() => Label;
}
