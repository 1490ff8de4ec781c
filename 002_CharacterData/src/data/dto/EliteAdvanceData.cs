using CharacterData.data.entities;
using CharacterData.data.enums;
using GenericServices;
using System.Collections.Frozen;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto;

public sealed class EliteAdvanceData : DtoWithId, IEliteAdvanceData, ILinkToEntity<EliteAdvanceEntity>, IEquatable<EliteAdvanceData>, ICloneable
{
	public EliteAdvanceData(EliteAdvanceType type)
	{
		Type = type;
		Name = AdvanceDictionary[type];
	}

	[JsonConstructor]
	public EliteAdvanceData(string name)
	{
		Name = name;
		Type = GetTypeByName(name);
	}

	#region Constants for advance names
	public static IReadOnlyDictionary<EliteAdvanceType, string> AdvanceDictionary { get; } = new Dictionary<EliteAdvanceType, string>
	{
		[EliteAdvanceType.INVALID] = "Invalid",
		[EliteAdvanceType.PSYKER] = "Psyker",
		[EliteAdvanceType.ASTROPATH] = "Astropath",
		[EliteAdvanceType.UNTOUCHABLE] = "Untouchable",
		[EliteAdvanceType.INQUISITOR] = "Inquisitor",
		[EliteAdvanceType.SISTER_OF_BATTLE] = "Sister of Battle",
		[EliteAdvanceType.GEN_HERETEK] = "Gen-Heretek",
		[EliteAdvanceType.XENO_HYBRIS_AGENT] = "Xeno Hybris Agent",
		[EliteAdvanceType.TEMPLAR_CALIX] = "Templar Calix",
		[EliteAdvanceType.RISING_RT] = "Rising Rogue Trader",
		[EliteAdvanceType.DAEMON_HUNTER] = "Daemon Hunter",
		[EliteAdvanceType.SERVI_MASTER] = "Servitor Master",
		[EliteAdvanceType.EXORCIST] = "Exorcist",
		[EliteAdvanceType.FLAME_MASTER] = "Tzeentchian Flame Master",
		[EliteAdvanceType.ORDO_XENOS_CRUSADER] = "Ordo Xenos Crusader",
		[EliteAdvanceType.DIVINER_OPERATIVE] = "Diviner Operative",
		[EliteAdvanceType.RADICAL_ELECTRO_PRIEST] = "Radical Electro Priest",
		[EliteAdvanceType.XENOTECH_INDAGATOR] = "Xenotech Indagator",
		[EliteAdvanceType.GANG_LEADER] = "Gang Leader",
		[EliteAdvanceType.DOCTOR_MUTANT] = "Doctor Mutant",
		[EliteAdvanceType.TERMINATOR] = "Terminator",
		[EliteAdvanceType.SLAANESH_FANBOY] = "Slaanesh Fanboy",
		[EliteAdvanceType.CHANGE_SPECIALITY] = "Change Speciality",
		[EliteAdvanceType.SPECIALITY_DEDICATION] = "Speciality Dedication",
		[EliteAdvanceType.GUARDSMAN] = "Guardsman",
		[EliteAdvanceType.IG_HEAVY_GUNNER] = "Heavy Gunner",
		[EliteAdvanceType.IG_MEDIC] = "Medic",
		[EliteAdvanceType.IG_OPERATOR] = "Operator",
		[EliteAdvanceType.SERGEANT] = "Sergeant",
		[EliteAdvanceType.IG_WEAPON_SPECIALIST] = "Weapon Specialist",
		[EliteAdvanceType.BRAWLER] = "Brawler",
		[EliteAdvanceType.BREACHER] = "Breacher",
		[EliteAdvanceType.COMMANDER] = "Commander",
		[EliteAdvanceType.FIELD_CHIRURGEON] = "Field Chirurgeon",
		[EliteAdvanceType.MASTER_OF_ORDNANCE] = "Master of Ordnance",
		[EliteAdvanceType.IG_SCOUT] = "Scout",
		[EliteAdvanceType.SENTRY] = "Sentry",
		[EliteAdvanceType.SHARPSHOOTER] = "Sharpshooter",
		[EliteAdvanceType.TANK_ACE] = "Tank Ace",
		[EliteAdvanceType.COMMISSAR] = "Commissar",
		[EliteAdvanceType.IG_MINISTORUM_PRIEST] = "Ministorum Priest",
		[EliteAdvanceType.INCINERANT_PRIEST] = "Incinerant Priest",
		[EliteAdvanceType.PRELATE] = "Prelate",
		[EliteAdvanceType.PRAECENTOR] = "Praecentor",
		[EliteAdvanceType.RECTOR_ERUDITE] = "Rector Erudite",
		[EliteAdvanceType.OGRYN] = "Ogryn",
		[EliteAdvanceType.BONE_EAD] = "Bone 'Ead",
		[EliteAdvanceType.BULWARK] = "Bulwark",
		[EliteAdvanceType.GUN_LUGGER] = "Gun Lugger",
		[EliteAdvanceType.RATLING] = "Ratling",
		[EliteAdvanceType.FIXER] = "Fixer",
		[EliteAdvanceType.LONGSHOOTER] = "Longshooter",
		[EliteAdvanceType.TRAILBLAZER] = "Trailblazer",
		[EliteAdvanceType.IG_PSYKER] = "Sanctioned Psyker",
		[EliteAdvanceType.STORM_TROOPER] = "Storm Trooper",
		[EliteAdvanceType.ENGINSEER] = "Enginseer",
		[EliteAdvanceType.ARCHITECTUS_MAGNA] = "Architectus Magna",
		[EliteAdvanceType.CRIMSON_EXEMPLAR] = "Crimson Exemplar",
		[EliteAdvanceType.ENGINSEER_PRIME] = "Enginseer Prime",
		[EliteAdvanceType.VETERAN_OF_MANY_LIVES] = "Veteran of Many Lives",
		[EliteAdvanceType.NIKATA_CAPTAIN] = "Captain of Nikata Prime",
		[EliteAdvanceType.TECH_ARM_INQUISITION] = "Tech-Arm of the Inquisition",
		[EliteAdvanceType.UNRELENTING_SEEKER] = "Unrelenting Seeker",
		[EliteAdvanceType.ONE_MAN_ARMY] = "One Man Army",
		[EliteAdvanceType.XENO_HYBRIS_LOREMASTER] = "Xeno Hybris Loremaster",
		[EliteAdvanceType.XENO_HYBRIS_ASSASSIN] = "Xeno Hybris Assassin",
		[EliteAdvanceType.RADICAL_SECUTOR] = "Radical Secutor",
		[EliteAdvanceType.BallisticSpecialist] = "Ballistic Specialist",
		[EliteAdvanceType.BeloathedOgryn] = "Beloathed Ogryn",
		[EliteAdvanceType.ChosenGuardsmanSpeciality] = "Chosen Guardsman Speciality",
		[EliteAdvanceType.FacelessOgryn] = "Faceless Ogryn",
		[EliteAdvanceType.FixedSpecialist0] = "Fixed Specialist 0",
		[EliteAdvanceType.FixedSpecialist1] = "Fixed Specialist 1",
		[EliteAdvanceType.FixedSpecialist2] = "Fixed Specialist 2",
		[EliteAdvanceType.FixedSpecialist3] = "Fixed Specialist 3",
		[EliteAdvanceType.FixedSpecialist4] = "Fixed Specialist 4",
		[EliteAdvanceType.FixedSpecialist5] = "Fixed Specialist 5",
		[EliteAdvanceType.FixedSpecialist6] = "Fixed Specialist 6",
		[EliteAdvanceType.FixedSpecialist7] = "Fixed Specialist 7",
		[EliteAdvanceType.FixedSpecialistSkill0] = "Fixed Specialist Skill 0",
		[EliteAdvanceType.FixedSpecialistSkill1] = "Fixed Specialist Skill 1",
		[EliteAdvanceType.FixedSpecialistSkill2] = "Fixed Specialist Skill 2",
		[EliteAdvanceType.FixedSpecialistSkill3] = "Fixed Specialist Skill 3",
		[EliteAdvanceType.FixedSpecialistSkill4] = "Fixed Specialist Skill 4",
		[EliteAdvanceType.FixedSpecialistSkill5] = "Fixed Specialist Skill 5",
		[EliteAdvanceType.FixedSpecialistSkill6] = "Fixed Specialist Skill 6",
		[EliteAdvanceType.FixedSpecialistSkill7] = "Fixed Specialist Skill 7",
		[EliteAdvanceType.HunterOgryn] = "Hunter Ogryn",
		[EliteAdvanceType.InterrogatorSpecialist0] = "Interrogator Specialist 0",
		[EliteAdvanceType.InterrogatorSpecialist1] = "Interrogator Specialist 1",
		[EliteAdvanceType.InterrogatorSpecialist2] = "Interrogator Specialist 2",
		[EliteAdvanceType.InterrogatorSpecialist3] = "Interrogator Specialist 3",
		[EliteAdvanceType.InterrogatorSpecialist4] = "Interrogator Specialist 4",
		[EliteAdvanceType.IronPatienceOgryn] = "Iron Patience Ogryn",
		[EliteAdvanceType.MachinistOgryn] = "Machinist Ogryn",
		[EliteAdvanceType.MaulOgryn] = "Maul Ogryn",
		[EliteAdvanceType.MeleeSpecialist] = "Melee Specialist",
		[EliteAdvanceType.Militant] = "Militant",
		[EliteAdvanceType.Missionary] = "Missionary",
		[EliteAdvanceType.NecromundaSpecialist] = "Necromunda Specialist",
		[EliteAdvanceType.OgrynSpeciality] = "Ogryn Speciality",
		[EliteAdvanceType.Opportunist] = "Opportunist",
		[EliteAdvanceType.PilotingSpecialist] = "Piloting Specialist",
		[EliteAdvanceType.Platoonman] = "Platoonman",
		[EliteAdvanceType.PointBlank] = "Point Blank",
		[EliteAdvanceType.Priest] = "Priest",
		[EliteAdvanceType.PriestSpeciality] = "Priest Speciality",
		[EliteAdvanceType.PsyniscienceSpecialist] = "Psyniscience Specialist",
		[EliteAdvanceType.RatlingSpeciality] = "Ratling Speciality",
		[EliteAdvanceType.Sapper] = "Sapper",
		[EliteAdvanceType.ScholasSpecialist0] = "Scholas Specialist 0",
		[EliteAdvanceType.ScholasSpecialist1] = "Scholas Specialist 1",
		[EliteAdvanceType.ScholasSpecialist2] = "Scholas Specialist 2",
		[EliteAdvanceType.ScholasSpecialist3] = "Scholas Specialist 3",
		[EliteAdvanceType.Specialist] = "Specialist",
		[EliteAdvanceType.StealthSpecialist] = "Stealth Specialist",
		[EliteAdvanceType.TechPriest] = "Tech Priest",
		[EliteAdvanceType.TechPriestSpeciality] = "Tech Priest Speciality",
		[EliteAdvanceType.TempestTrooper] = "Tempest Trooper",
		[EliteAdvanceType.VoxChanterOgryn] = "Vox Chanter Ogryn",
		[EliteAdvanceType.WardOfTheCorpseEmperor] = "Ward of the Corpse Emperor",
		[EliteAdvanceType.WarpSanctionSpecialist] = "Warp Sanction Specialist",
		[EliteAdvanceType.WolfRiderOgryn] = "Wolf Rider Ogryn",
		[EliteAdvanceType.XenologySpecialist0] = "Xenology Specialist 0",
		[EliteAdvanceType.XenologySpecialist1] = "Xenology Specialist 1",
	}.ToFrozenDictionary();

	/// <summary>Label of the rating of the advances that have one ("Psy" Rating).</summary>
	public static IReadOnlyDictionary<EliteAdvanceType, string> RatingLabelsDictionary { get; } = new Dictionary<EliteAdvanceType, string>
	{
		[EliteAdvanceType.PSYKER] = "Psy",
	}.ToFrozenDictionary();

	private static readonly FrozenDictionary<string, EliteAdvanceType> TypesByName =
		AdvanceDictionary.ToDictionary(kp => kp.Value, kp => kp.Key).ToFrozenDictionary();

	/// <returns>the type of the advance named <paramref name="name"/> (or whose rating is labelled so), <see cref="EliteAdvanceType.INVALID"/> if none</returns>
	public static EliteAdvanceType GetTypeByName(string name)
	{
		if (TypesByName.TryGetValue(name, out var type)) return type;
		foreach (var pair in RatingLabelsDictionary)
			if (pair.Value == name) return pair.Key;
		return EliteAdvanceType.INVALID;
	}
	#endregion

	[ReadOnly(true)]
	public string Name { get; }
	[JsonIgnore]
	public EliteAdvanceType Type { get; }
	public int Rating { get; set; }
	public int InitialRating { get; set; }
	public bool Active { get; set; }
	public int? Threshold { get; set; }

	#region Methods overhead
	public object Clone() => new EliteAdvanceData(Name) { Id = Id, ExternalId = ExternalId, Rating = Rating, InitialRating = InitialRating, Active = Active, Threshold = Threshold };

	public bool Equals(EliteAdvanceData? other)
		=> other is not null && (Type, Rating, InitialRating, Active, Threshold).Equals((other.Type, other.Rating, other.InitialRating, other.Active, other.Threshold));
	public override bool Equals(object? other) => other == this || Equals(other as EliteAdvanceData);
	public override int GetHashCode() => HashCode.Combine(Type, Rating);

	public override string ToString() => RatingLabelsDictionary.TryGetValue(Type, out var label) ? $"{Name} ({label} Rating {Rating})" : Name;
	#endregion
}
