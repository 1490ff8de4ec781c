/*
 * Defines the No Joy Unexplored motivation via MotivationBuilderBase hooks: a name, text, one
 * forced aptitude, two forced talents, a Corruption roll, a malignancy flag and search tags. Two
 * sealed overrides, the roll and the flag, carry what the Additional text says, so text and data
 * must be edited together.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.motivation;

internal class NoJoyUnexploredBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "No Joy Unexplored";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "You gain 1d10 Corruption Points and one random Malignancy";
	}

	protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() {
		return null;
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
		yield return new AptitudeBaseData(AptitudeType.FELLOWSHIP);
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		yield return GetTalentByName("Jaded");
		// Resistance takes Poisons as a second argument, whereas Jaded above is looked up by name
		// alone.
		yield return GetTalentByName("Resistance", "Poisons");
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected sealed override CreationPointsData BuildCreationPointsData() {
		return new CreationPointsData(PointsChoiceType.CORRUPTION, 0, RollType.D10);
	}

	/// <summary>
	/// Returns true for the random Malignancy named in the text; no other motivation shown
	/// overrides this hook.
	/// </summary>
	protected sealed override bool BuildIfGivesRandomMalignancy() {
		return true;
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "depraved";
		yield return "immoral";
		yield return "degenerate";
		yield return "luxury";
		yield return "extravagant";
	}
}
