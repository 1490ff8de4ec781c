/*
 * Defines the Prestige motivation via MotivationBuilderBase hooks: a name, one aptitude choice,
 * one talent choice and search tags, with no forced aptitudes or talents. BuildChoiceTalents is
 * not sealed here, unlike in most builders shown.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.motivation;

internal class PrestigeBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "Prestige";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "None";
	}

	protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() {
		// Social and Fellowship are the two options of one array.
		yield return new[] { new AptitudeBaseData(AptitudeType.SOCIAL), new AptitudeBaseData(AptitudeType.FELLOWSHIP) };
	}

	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		// The array mixes a Peer talent without a speciality and a plain Radiant Presence talent;
		// typing it as IOneOrMoreTalents lets one array hold the results of the two different
		// helpers.
		yield return new IOneOrMoreTalents[] { GetTalentLackingSpecialityByName("Peer", true), GetTalentByName("Radiant Presence") };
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
		yield return "influence";
		yield return "influencial";
		yield return "leadership";
		yield return "leader";
		yield return "elite";
		yield return "status";
		yield return "esteem";
		yield return "importance";
		yield return "reputation";
		yield return "prominence";
		yield return "authority";
		yield return "ambitious";
	}
}
