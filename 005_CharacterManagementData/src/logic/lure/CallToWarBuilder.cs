/*
 * Defines the Call to War lure through LureBuilderBase hooks: a name, Insanity text, a forced Peer
 * talent, two speciality talents, an Insanity roll and search tags. It grants no forced or choice
 * skills, so those hooks return null instead of yielding.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class CallToWarBuilder : LureBuilderBase {
	protected override string GetStepName() {
		return "Call to War";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "You gain 1d10 Insanity Points";
	}

	protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
		return null;
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		yield return GetTalentByName("Peer", "Military", true);
	}

	protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		// Hatred and Weapon Training are fetched without a speciality and come from the speciality
		// hook rather than the forced one, kept apart from the Peer talent above.
		yield return GetTalentLackingSpecialityByName("Hatred", false);
		yield return GetTalentLackingSpecialityByName("Weapon Training", false);
	}

	protected sealed override CreationPointsData BuildCreationPointsData() {
		// INSANITY with RollType.D10 mirrors the 1d10 Insanity Points text; the override is sealed
		// so subclasses cannot change it.
		return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D10);
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "fighter";
		yield return "warrior";
		yield return "military";
		yield return "general";
		yield return "army";
		yield return "war";
		yield return "veteran";
		yield return "commander";
		yield return "soldier";
		yield return "imperial guard";
		yield return "astra militarum";
	}
}
