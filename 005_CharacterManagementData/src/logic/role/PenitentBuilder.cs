/*
 * Describes the Penitent role for the shared role step: no aptitude choice, a Die Hard or
 * Flagellant talent choice, five forced aptitudes, a damage-triggered bonus and repentance-themed
 * tags.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class PenitentBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Penitent";
	}

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// The two talents are looked up by literal name each time the base enumerates this iterator,
	/// so the names must match the talent data exactly.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Die Hard"),
			GetTalentByName("Flagellant")
		};
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.AGILITY);
		yield return new AptitudeBaseData(AptitudeType.FIELD_CRAFT);
		yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
		yield return new AptitudeBaseData(AptitudeType.OFFENCE);
		yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
	}

	/// <summary>
	/// This bonus involves no Fate point. It is stored as text like the others, and the +10 is not
	/// applied anywhere in this class.
	/// </summary>
	protected override string GetBonus()
	{
		return "Whenever a Penitent character suffers 1 or more points of damage (after reductions for Toughness bonus and Armour), he gains a +10 bonus to the first test he makes before the end of his next turn.";
	}

	/// <summary>
	/// Tags are passed on as yielded, lower-case.
	/// </summary>
	protected override IEnumerable<string> BuildTags()
	{
		yield return "repentant";
		yield return "regretful";
		yield return "remorseful";
		yield return "atoning";
		yield return "sorrowful";
		yield return "redemption";
	}
}
