/*
 * Defines the Tormented by the Unspeakable motivation via MotivationBuilderBase hooks: a name,
 * text, one forced aptitude, two forced talents, an Insanity roll and search tags. The class name
 * is shorter than the step name it returns, and the roll data must track the 2d10 text.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.motivation;

public sealed class TormentedBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "Tormented by the Unspeakable";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "You gain 2d10 Insanity Points";
	}

	protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() {
		return null;
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes() {
		yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		// Two talents yielded in order, each fetched by name when the iterator is enumerated.
		yield return GetTalentByName("Keen Intuition");
		yield return GetTalentByName("Iron Jaw");
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected sealed override CreationPointsData BuildCreationPointsData() {
		// INSANITY with RollType.D10X2 mirrors the 2d10 Insanity Points text; sealed so subclasses
		// cannot change it.
		return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D10X2);
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "unthinkable";
		yield return "horror";
		yield return "nightmare";
		yield return "insane";
		yield return "crazy";
		yield return "mad";
		yield return "psychotic";
		yield return "madness";
	}
}
