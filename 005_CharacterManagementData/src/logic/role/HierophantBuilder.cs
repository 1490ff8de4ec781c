/*
 * Describes the Hierophant role for the shared role step: no aptitude choice, a talent choice
 * mixing both lookup helpers, five forced aptitudes, a social-skill bonus text and leadership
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

public sealed class HierophantBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Hierophant";
	}

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// A single group can combine GetTalentByName and GetTalentLackingSpecialityByName results,
	/// because both are placed in the same IOneOrMoreTalents array. Hatred is looked up here
	/// without a named speciality.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Double Team"),
			GetTalentLackingSpecialityByName("Hatred")
		};
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.FELLOWSHIP);
		yield return new AptitudeBaseData(AptitudeType.OFFENCE);
		yield return new AptitudeBaseData(AptitudeType.SOCIAL);
		yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
		yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
	}

	/// <summary>
	/// As with the other roles, this text is only copied onto the step by RoleBuilderBase. No rule
	/// in it is enforced here.
	/// </summary>
	protected override string GetBonus()
	{
		return "In addition to the normal uses of Fate points, a Hierophant character may spend a Fate point to automatically succeed at a Charm, Command, or Intimidate skill test with a number of degrees of success equal to his Willpower bonus.";
	}

	/// <summary>
	/// The tags are yielded in this order and passed on unchanged.
	/// </summary>
	protected override IEnumerable<string> BuildTags()
	{
		yield return "leader";
		yield return "leadership";
		yield return "commander";
		yield return "principal";
		yield return "executive";
		yield return "boss";
		yield return "criminal";
	}
}
