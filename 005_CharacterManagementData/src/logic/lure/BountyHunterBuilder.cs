/*
 * Defines the Bounty Hunter lure by overriding LureBuilderBase hooks: a name, descriptive text,
 * two forced skills, one forced talent, a points roll and search tags. The roll data in
 * BuildCreationPointsData mirrors the Additional text, so the two must be changed together.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class BountyHunterBuilder : LureBuilderBase {
	protected override string GetStepName() {
		return "Bounty Hunter";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "You gain 1d5 Corruption Points or 1d5 Insanity Points";
	}

	protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
		return null;
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
		// Both skills pass null as the second argument, and each lookup runs lazily when the
		// iterator is enumerated.
		yield return GetSkillByType(SkillType.INQUIRY, null);
		yield return GetSkillByType(SkillType.INTIMIDATE, null);
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		yield return GetTalentByName("Clues from the Crowds");
	}

	protected sealed override CreationPointsData BuildCreationPointsData() {
		// CHOICE with RollType.D5 matches the text's 1d5 Corruption or 1d5 Insanity; the sealed
		// override stops subclasses from changing it.
		return new CreationPointsData(PointsChoiceType.CHOICE, 0, RollType.D5);
	}

	protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "thug";
		yield return "justice";
		yield return "mercenary";
		yield return "for hire";
		yield return "outside law";
	}
}
