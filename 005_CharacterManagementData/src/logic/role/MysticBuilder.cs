/*
 * Describes the Mystic role for the shared role step: no aptitude choice, five forced aptitudes, a
 * Resistance or Warp Sense talent choice, a Psyker bonus text and warp-themed tags.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class MysticBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Mystic";
	}

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// The overrides are declared in a different order than in the other roles. That has no effect,
	/// because the base decides when each hook is called.
	/// </summary>
	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.DEFENCE);
		yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
		yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
		yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
		yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
	}

	/// <summary>
	/// Only here is a speciality passed as a second argument, fixing Resistance to "Psychic
	/// Powers". ChirurgeonBuilder instead asks for Resistance without a speciality.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Resistance", "Psychic Powers"),
			GetTalentByName("Warp Sense")
		};
	}

	/// <summary>
	/// The Psyker advance and the Willpower 35 advice exist only in this text. Nothing in this
	/// class applies or checks them.
	/// </summary>
	protected override string GetBonus()
	{
		return "A Mystic character starts the game with the Psyker elite advance. It is recommended that a character who wishes to be a Mystic have a Willpower of at least 35.";
	}

	protected override IEnumerable<string> BuildTags()
	{
		yield return "psyker";
		yield return "psychic";
		yield return "scholar";
		yield return "lore";
		yield return "knowledge";
		yield return "warp";
	}
}
