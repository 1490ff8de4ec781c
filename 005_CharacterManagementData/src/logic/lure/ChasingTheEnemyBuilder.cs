/*
 * Defines the Chasing the Enemy lure via LureBuilderBase hooks: a name, a forced Inquiry skill, a
 * Hatred speciality talent and search tags. It does not override BuildCreationPointsData, and its
 * Additional text is the literal string None rather than null or empty.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class ChasingTheEnemyBuilder : LureBuilderBase {
	protected override string GetStepName() {
		return "Chasing the Enemy";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "None";
	}

	protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
		return null;
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
		yield return GetSkillByType(SkillType.INQUIRY, null);
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		// The same Hatred lookup appears in the speciality hooks of other builders here; each call
		// runs anew whenever this iterator is enumerated.
		yield return GetTalentLackingSpecialityByName("Hatred", false);
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "vengeance";
		yield return "quarry";
		yield return "chase";
		yield return "hunt";
		yield return "obsession";
		yield return "adversary";
		yield return "opponent";
		yield return "rival";
	}
}
