/*
 * Defines The Thrill of War motivation via MotivationBuilderBase hooks: a name, a forced Willpower
 * aptitude, a forced Frenzy talent and search tags. Its Additional text is the literal None and it
 * does not override the roll data hook.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.motivation;

internal class TheThrillOfWarBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "The Thrill of War";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "None";
	}

	protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() {
		return null;
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
		yield return new AptitudeBaseData(AptitudeType.WILLPOWER);
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		// Frenzy is looked up by name alone, lazily when the iterator is enumerated.
		yield return GetTalentByName("Frenzy");
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected override IEnumerable<string> BuildTags() {
		// These eleven tags are the same list, in the same order, as in CallToWarBuilder, so the
		// two steps share every tag.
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
