/*
 * Describes the Crusader role for the shared role step, supplying the name, a Bodyguard or Deny
 * the Witch talent choice, five forced aptitudes, a two-part bonus text and a long tag list. The
 * inherited GetStep assembles them when RolesFactory asks.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class CrusaderBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Crusader";
	}

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// "Deny the Witch" is also offered by FanaticBuilder. Each builder looks the talent up on its
	/// own, so renaming it means changing both calls.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Bodyguard"),
			GetTalentByName("Deny the Witch")
		};
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
		yield return new AptitudeBaseData(AptitudeType.OFFENCE);
		yield return new AptitudeBaseData(AptitudeType.STRENGTH);
		yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
		yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
	}

	/// <summary>
	/// The bonus holds two separate effects in one string, and "weapon’s" uses a typographic
	/// apostrophe. Exact-text comparisons must use that same character.
	/// </summary>
	protected override string GetBonus()
	{
		return "In addition to the normal uses of Fate points, a Crusader character can also spend a Fate Point to automatically pass a Fear test with a number of degrees of success equal to his Willpower bonus. In addition, whenever he inflicts a hit with a melee attack against a target with the Fear(X) trait, he inflicts X additional damage and counts his weapon’s penetration as being X higher.";
	}

	/// <summary>
	/// Multi-word tags such as "imperial creed" are single strings with an inner space. "zealot"
	/// and "zealous" are also yielded by FanaticBuilder.
	/// </summary>
	protected override IEnumerable<string> BuildTags()
	{
		yield return "faith";
		yield return "imperial creed";
		yield return "ecclesiarchy";
		yield return "religion";
		yield return "war";
		yield return "military";
		yield return "veteran";
		yield return "army";
		yield return "ministorum";
		yield return "adeptus ministorum";
		yield return "zealot";
		yield return "zealous";
		yield return "warrior";
	}
}
