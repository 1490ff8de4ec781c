/*
 * Describes the Assassin role for the shared role step, and is the only role shown that yields an
 * aptitude choice group as well as a talent choice. RolesFactory turns it into a step through the
 * inherited GetStep.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class AssassinBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Assassin";
	}

	/// <summary>
	/// Unlike Ace, Chirurgeon and the other roles that return null, this yields one group holding
	/// Ballistic Skill and Weapon Skill. Each extra group would be a further yield returning its
	/// own array.
	/// </summary>
	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		yield return new AptitudeBaseData[2]
		{
			new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL),
			new AptitudeBaseData(AptitudeType.WEAPON_SKILL)
		};
	}

	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Jaded"),
			GetTalentByName("Leap Up")
		};
	}

	/// <summary>
	/// Assassin lists four forced aptitudes where most roles here list five. The Ballistic Skill
	/// and Weapon Skill group above is supplied alongside them, not in place of one of them.
	/// </summary>
	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.AGILITY);
		yield return new AptitudeBaseData(AptitudeType.FIELD_CRAFT);
		yield return new AptitudeBaseData(AptitudeType.FINESSE);
		yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
	}

	protected override string GetBonus()
	{
		return "In addition to the normal uses of Fate points, when an Assassin successfully hits with an attack, he may spend a Fate point to inflict additional damage equal to his degrees of success on the attack roll on the first hit the attack inflicts.";
	}

	/// <summary>
	/// Tags are passed on exactly as yielded: lower-case and in this order.
	/// </summary>
	protected override IEnumerable<string> BuildTags()
	{
		yield return "stealth";
		yield return "ambush";
		yield return "killer";
		yield return "reconnaissance";
		yield return "infiltrator";
		yield return "scout";
	}
}
