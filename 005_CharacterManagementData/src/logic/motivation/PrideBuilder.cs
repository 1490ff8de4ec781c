/*
 * Defines the Pride motivation via MotivationBuilderBase hooks: a name, heirloom text, one
 * aptitude choice and search tags. It imports no CommonCreationStepBuilder helpers because it
 * looks up no skills or talents.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.motivation;

internal class PrideBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "Pride";
	}

	protected override void BuildAdditionalText() {
		// Same text as the Archeotechnologist lure; the item exists only as this description.
		_stepToBuild.Additional = "You gain one random item from Heirloom Items table";
	}

	protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() {
		// Yields one array with Social and Willpower as the two options.
		yield return new[] { new AptitudeBaseData(AptitudeType.SOCIAL), new AptitudeBaseData(AptitudeType.WILLPOWER) };
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "respect";
		yield return "admiration";
		yield return "esteem";
		yield return "honour";
		yield return "confidence";
		yield return "recognition";
	}
}
