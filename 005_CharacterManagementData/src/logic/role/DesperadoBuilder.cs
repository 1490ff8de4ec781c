/*
 * Describes the Desperado role for the shared role step: no aptitude choice, a Catfall or Quick
 * Draw talent choice, five forced aptitudes, an always-on pistol bonus and outlaw-themed tags.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class DesperadoBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Desperado";
	}

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// The lookups are deferred until the base enumerates this iterator. A rename in the talent
	/// data must be matched in these literal names.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Catfall"),
			GetTalentByName("Quick Draw")
		};
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.AGILITY);
		yield return new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL);
		yield return new AptitudeBaseData(AptitudeType.DEFENCE);
		yield return new AptitudeBaseData(AptitudeType.FELLOWSHIP);
		yield return new AptitudeBaseData(AptitudeType.FINESSE);
	}

	/// <summary>
	/// Unlike the Fate-point bonuses of Ace, Assassin and others, this text describes a
	/// once-per-round free attack. The base stores it the same way, as plain text.
	/// </summary>
	protected override string GetBonus()
	{
		return "Once per round, after performing a Move action, a Desperado character may perform a single Standard Attack with a Pistol weapon he is currently wielding as a Free Action.";
	}

	/// <summary>
	/// "criminal" is also yielded by HierophantBuilder, so a lookup by that tag can match both
	/// roles.
	/// </summary>
	protected override IEnumerable<string> BuildTags()
	{
		yield return "survival";
		yield return "scum";
		yield return "bounty hunter";
		yield return "bandit";
		yield return "criminal";
		yield return "renegade";
		yield return "rogue";
		yield return "selfish";
		yield return "outlaw";
	}
}
