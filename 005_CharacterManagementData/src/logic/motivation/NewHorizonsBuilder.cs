/*
 * Defines the New Horizons motivation through MotivationBuilderBase hooks: a name, a forced
 * Knowledge aptitude, a forced Ambassador Imperialis talent and search tags. Motivations supply
 * aptitudes where lures supply skills, and this class is public and sealed, unlike most builders
 * here.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.motivation;

public sealed class NewHorizonsBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "New Horizons";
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
		// The aptitude is created directly from AptitudeType, while talents go through the
		// name-based GetTalentByName helper.
		yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		yield return GetTalentByName("Ambassador Imperialis");
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "progressive";
		yield return "reformist";
		yield return "revolutionary";
		yield return "explorer";
		yield return "exploration";
		yield return "explorator";
		yield return "traveller";
		yield return "visionary";
	}
}
