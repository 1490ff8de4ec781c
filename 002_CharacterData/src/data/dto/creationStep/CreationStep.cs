/*
 * Represents one chosen character-creation step as three strings: name, stored stage text and
 * bonus. It also maps between CreationStage values and that stored text through a two-way table.
 * Helpers pick which stage variant a creation type uses for homeworld, background, birthright and
 * motivation: Obrivel or not, and for homeworld also RT2 or DH2. Equality and hashing use the
 * three strings, not the Ids.
 */
using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Collections.Frozen;
using System.ComponentModel;

namespace CharacterData.data.dto.creationStep;

public sealed class CreationStep : DtoWithId, ICreationStep, ILinkToEntity<CreationStepEntity>, IEquatable<CreationStep>, ICloneable
{
	/// <summary>
	/// Stores the strings as given. Nothing checks Type against a known stage, so unknown text
	/// later resolves to UNKNOWN.
	/// </summary>
	public CreationStep(string name, string type, string bonus)
	{
		Name = name;
		Type = type;
		Bonus = bonus;
	}

	#region Constants for stage names
	/// <summary>Stage -> the <see cref="Type"/> a step of that stage is saved with.</summary>
	public static IReadOnlyDictionary<CreationStage, string> StagesDictionary { get; } = new Dictionary<CreationStage, string>
	{
		[CreationStage.UNKNOWN] = "Unknown",
		[CreationStage.NAME] = "Name",
		[CreationStage.HOMEWORLD_DH2] = "DH2 Homeworld",
		[CreationStage.HOMEWORLD_DH2_OBRIVEL] = "Obrivel Homeworld",
		[CreationStage.HOMEWORLD_RT2] = "RT Homeworld",
		[CreationStage.HOMEWORLD_RT2_OBRIVEL] = "Obrivel RT Homeworld",
		[CreationStage.CHARACTERISTICS] = "Characteristics",
		[CreationStage.BACKGROUND] = "Background",
		[CreationStage.BACKGROUND_OBRIVEL] = "Obrivel Background",
		[CreationStage.ROLE] = "Role",
		[CreationStage.DIVINATIONS] = "Divinations",
		[CreationStage.BIRTHRIGHT] = "Birthright",
		[CreationStage.BIRTHRIGHT_OBRIVEL] = "Obrivel Birthright",
		[CreationStage.LURE_OF_THE_VOID] = "Lure of the Void",
		[CreationStage.LURE_OF_THE_VOID_OBRIVEL] = "Obrivel Lure of the Void",
		[CreationStage.TRIALS_AND_TRAVAILS] = "Trials and Travails",
		[CreationStage.TRIALS_AND_TRAVAILS_OBRIVEL] = "Obrivel Trials and Travails",
		[CreationStage.MOTIVATION] = "Motivation",
		[CreationStage.MOTIVATION_OBRIVEL] = "Obrivel Motivation",
		[CreationStage.CAREER] = "Career",
		[CreationStage.ORIGIN] = "Origin",
		[CreationStage.OFFICER] = "Officer",
		[CreationStage.REGIMENT_TYPE] = "Regiment Type",
		[CreationStage.TRAININGS] = "Trainings",
		[CreationStage.DRAWBACKS] = "Drawbacks",
		[CreationStage.SPECIALITY] = "Speciality",
		[CreationStage.SPACE_MARINE_BASICS] = "Space Marine Basics",
		[CreationStage.CHAPTER] = "Chapter",
		[CreationStage.DW_SPECIALITY] = "Deathwatch Speciality",
		[CreationStage.Age] = "Age",
		[CreationStage.BackgroundLockedSkills] = "Background Locked Skills",
		[CreationStage.BirthOrder] = "Birth Order",
		[CreationStage.DeathwatchMarineOnlyCareer] = "Deathwatch Marine Only Career",
		[CreationStage.GrandCount] = "Grand Count",
		[CreationStage.HwOnlyCareer] = "Hw Only Career",
		[CreationStage.OfficerOnlyCareer] = "Officer Only Career",
		[CreationStage.OriginOnlyCareer] = "Origin Only Career",
		[CreationStage.RpgOnlyCareer] = "Rpg Only Career",
		[CreationStage.StepChoiceSummary] = "Step Choice Summary",
		[CreationStage.TrainingAndSkills] = "Training and Skills",
		[CreationStage.Trait] = "Trait",
		[CreationStage.WOUNDS_AND_FATE_POINTS] = "Wounds and Fate Points",
		[CreationStage.WorshipperOnlyCareer] = "Worshipper Only Career",
	}.ToFrozenDictionary();

	/// <summary>
	/// Reverse of StagesDictionary, used to turn a stored Type back into a stage. The display texts
	/// must stay distinct, or ToDictionary throws when the type initializes.
	/// </summary>
	private static readonly FrozenDictionary<string, CreationStage> StagesByName =
		StagesDictionary.ToDictionary(kp => kp.Value, kp => kp.Key).ToFrozenDictionary();

	/// <summary>
	/// Case-sensitive test: true if "Obrivel" appears anywhere in the creation type, or if the
	/// creation type is exactly "Borderhammer".
	/// </summary>
	private static bool IsObrivel(string creationType) => creationType.Contains("Obrivel") || creationType == "Borderhammer";

	/// <summary>
	/// Only a creation type starting with "RT2" gets an RT homeworld. For example, "RT2 Obrivel"
	/// gives HOMEWORLD_RT2_OBRIVEL, "Borderhammer" gives HOMEWORLD_DH2_OBRIVEL, and any other text
	/// without "Obrivel" gives HOMEWORLD_DH2.
	/// </summary>
	public static CreationStage GetHomeworldTypeForCreationType(string creationType)
		=> creationType.StartsWith("RT2")
			? IsObrivel(creationType) ? CreationStage.HOMEWORLD_RT2_OBRIVEL : CreationStage.HOMEWORLD_RT2
			: IsObrivel(creationType) ? CreationStage.HOMEWORLD_DH2_OBRIVEL : CreationStage.HOMEWORLD_DH2;

	/// <summary>
	/// Background, birthright and motivation ignore RT2 and switch only on the Obrivel test,
	/// falling back to the plain stage.
	/// </summary>
	public static CreationStage GetBackgroundTypeForCreationType(string creationType)
		=> IsObrivel(creationType) ? CreationStage.BACKGROUND_OBRIVEL : CreationStage.BACKGROUND;

	public static CreationStage GetBirthrightTypeForCreationType(string creationType)
		=> IsObrivel(creationType) ? CreationStage.BIRTHRIGHT_OBRIVEL : CreationStage.BIRTHRIGHT;

	public static CreationStage GetMotivationTypeForCreationType(string creationType)
		=> IsObrivel(creationType) ? CreationStage.MOTIVATION_OBRIVEL : CreationStage.MOTIVATION;
	#endregion

	[ReadOnly(true)]
	public string Name { get; }
	[ReadOnly(true)]
	public string Type { get; }
	[ReadOnly(true)]
	public string Bonus { get; }

	/// <returns>the stage this step is saved with (<paramref name="creationType"/> doesn't change it)</returns>
	public CreationStage GetStageType(string creationType) => StagesByName.TryGetValue(Type, out var result) ? result : CreationStage.UNKNOWN;

	#region Methods overhead
	/// <summary>
	/// Unlike equality, the clone also carries Id and ExternalId, so it keeps the same identity
	/// fields as the source.
	/// </summary>
	public object Clone() => new CreationStep(Name, Type, Bonus) { Id = Id, ExternalId = ExternalId };

	/// <summary>
	/// Two steps with identical name, type and bonus are equal even if their Ids differ; the hash
	/// combines the same three strings, so it agrees.
	/// </summary>
	public bool Equals(CreationStep? other) => other is not null && (Name, Type, Bonus).Equals((other.Name, other.Type, other.Bonus));
	public override bool Equals(object? other) => other == this || Equals(other as CreationStep);
	public override int GetHashCode() => HashCode.Combine(Name, Type, Bonus);

	public override string ToString() => Name;
	#endregion
}
