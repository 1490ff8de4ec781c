/*
 * Describes the Ace role as plain data (a name, one two-talent choice group, five fixed aptitudes,
 * a Fate-point bonus text and tag strings), which RoleBuilderBase and its
 * CommonCreationStepBuilder base assemble into a step when RolesFactory calls GetStep.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class AceBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Ace";
	}

	/// <summary>
	/// Ace has no aptitude choice group, so this returns null rather than an empty iterator.
	/// AssassinBuilder shows the iterator form to use if a group is ever added.
	/// </summary>
	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// Because this is an iterator, the two GetTalentByName lookups run only when the base
	/// enumerates it. They run again on every re-enumeration, not when the builder is constructed.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentByName("Hard Target"),
			GetTalentByName("Hotshot Pilot")
		};
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.AGILITY);
		yield return new AptitudeBaseData(AptitudeType.FINESSE);
		yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
		yield return new AptitudeBaseData(AptitudeType.TECH);
		yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
	}

	protected override string GetBonus()
	{
		return "In addition to the normal uses of Fate points, an Ace character may spend a Fate point to automatically succeed at an Operate or Survival skill test involving vehicles or living steeds with a number of degrees of success equal to his Agility bonus.";
	}

	protected override IEnumerable<string> BuildTags()
	{
		yield return "vehicle";
		yield return "vehicles";
		yield return "mount";
		yield return "operator";
		yield return "pilot";
		yield return "driver";
		yield return "transport";
	}
}
