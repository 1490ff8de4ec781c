/*
 * Defines the Archeotechnologist lure for character creation by overriding the LureBuilderBase
 * hooks: it sets the step name and the Heirloom Items text, forces a single Forbidden Lore
 * (Archeotech) skill, and supplies search tags, while all five choice, forced-talent and
 * speciality hooks return null.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal sealed class ArcheotechnologistBuilder : LureBuilderBase {
	protected override string GetStepName() {
		return "Archeotechnologist";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "You gain one random item from Heirloom Items table";
	}

	protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
		return null;
	}

	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
		// This is an iterator, so the skill lookup runs only when the caller enumerates the
		// sequence.
		yield return GetSkillByType(SkillType.FORBIDDEN_LORE, "Archeotech");
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected override IEnumerable<string> BuildTags() {
		// Near-synonyms and both singular and plural forms are listed separately, since each tag
		// is its own literal string.
		yield return "tech";
		yield return "machine";
		yield return "machines";
		yield return "technology";
		yield return "scholar";
		yield return "lore";
		yield return "knowledge";
		yield return "archeology";
		yield return "scientist";
		yield return "science";
		yield return "collector";
	}
}
