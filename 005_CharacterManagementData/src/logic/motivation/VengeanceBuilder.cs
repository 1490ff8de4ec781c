/*
 * Defines the Vengeance motivation via MotivationBuilderBase hooks: a name, one aptitude choice, a
 * Hatred speciality talent and search tags. It has no forced aptitudes or talents.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.motivation;

internal class VengeanceBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "Vengeance";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "None";
	}

	protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() {
		// Offence and Willpower are the two options of one array.
		yield return new[] { new AptitudeBaseData(AptitudeType.OFFENCE), new AptitudeBaseData(AptitudeType.WILLPOWER) };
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
		// Hatred is fetched without a speciality, the same call the Chasing the Enemy and Call to
		// War lures make.
		yield return GetTalentLackingSpecialityByName("Hatred", false);
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "revenge";
		yield return "vendetta";
		yield return "enemy";
		yield return "rival";
		yield return "rivals";
		yield return "opponent";
		yield return "adversary";
	}
}
