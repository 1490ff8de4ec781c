/*
 * Describes the Chirurgeon role for the shared role step: no aptitude choice, one talent choice
 * group, five forced aptitudes, a First Aid bonus text and a long tag list.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.role;

public sealed class ChirurgeonBuilder : RoleBuilderBase
{
	protected override string GetStepName()
	{
		return "Chirurgeon";
	}

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		return null;
	}

	/// <summary>
	/// Resistance is fetched with GetTalentLackingSpecialityByName, while MysticBuilder passes
	/// "Psychic Powers" as a second argument to GetTalentByName. Keep the helper matched to whether
	/// a speciality is named.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[2]
		{
			GetTalentLackingSpecialityByName("Resistance"),
			GetTalentByName("Takedown")
		};
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
	{
		yield return new AptitudeBaseData(AptitudeType.FIELD_CRAFT);
		yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
		yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
		yield return new AptitudeBaseData(AptitudeType.STRENGTH);
		yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
	}

	protected override string GetBonus()
	{
		return "In addition to the normal uses of Fate points,\u00A0when a Chirurgeon character fails a test to provide First Aid, he can spend a Fate point to automatically succeed instead with the degrees of success equal to his Intelligence bonus.";
	}

	/// <summary>
	/// Several tags overlap in meaning. All of them are yielded, and none is checked against the
	/// others here.
	/// </summary>
	protected override IEnumerable<string> BuildTags()
	{
		yield return "lore";
		yield return "knowledge";
		yield return "physician";
		yield return "medic";
		yield return "medicae";
		yield return "medicine";
		yield return "tortute";
		yield return "torturer";
		yield return "interrogator";
		yield return "healer";
	}
}
