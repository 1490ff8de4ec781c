/*
 * Describes the Fanatic role for the shared role step. It supplies no aptitude choice, a Deny the
 * Witch or Jaded talent choice, five forced aptitudes, a Hatred-granting bonus text and
 * zeal-themed tags.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class FanaticBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Fanatic";
	}

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// Both names are shared with other roles: Deny the Witch with CrusaderBuilder and Jaded with
	/// AssassinBuilder. Each builder performs its own separate lookup.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Deny the Witch"),
			GetTalentByName("Jaded")
		};
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.LEADERSHIP);
		yield return new AptitudeBaseData(AptitudeType.OFFENCE);
		yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
		yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
		yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
	}

	/// <summary>
	/// The bonus is stored only as text. Its Hatred talent and Insanity point are not granted as
	/// data by anything in this class.
	/// </summary>
	protected override string GetBonus()
	{
		return "In addition to the normal uses of Fate points, a Fanatic character may spend a Fate point to count as having the Hatred talent against his current foe for the duration of the encounter. Should he choose to leave combat against a Hated foe in that encounter, however, he gains 1 Insanity point.";
	}

	/// <summary>
	/// "zealous" and "zealot" repeat tags from CrusaderBuilder, so a tag match on them returns both
	/// roles.
	/// </summary>
	protected override IEnumerable<string> BuildTags()
	{
		yield return "zealous";
		yield return "ardent";
		yield return "fanatical";
		yield return "maniac";
		yield return "zealot";
	}
}
