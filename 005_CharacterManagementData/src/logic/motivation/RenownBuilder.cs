/*
 * Defines the Renown motivation via MotivationBuilderBase hooks: a name, one aptitude choice, one
 * talent choice and search tags. Its shape matches PrestigeBuilder, differing in the aptitude
 * pairing, the second talent and the tags.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.motivation;

internal class RenownBuilder : MotivationBuilderBase {
	protected override string GetStepName() {
		return "Renown";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "None";
	}

	protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes() {
		// Leadership and Fellowship are the two options of one array.
		yield return new[] { new AptitudeBaseData(AptitudeType.LEADERSHIP), new AptitudeBaseData(AptitudeType.FELLOWSHIP) };
	}

	protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		// Peer is fetched without a speciality alongside Air of Authority; BuildChoiceTalents is
		// left unsealed, so a subclass may replace this pair.
		yield return new IOneOrMoreTalents[] { GetTalentLackingSpecialityByName("Peer", true), GetTalentByName("Air of Authority") };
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
		yield return "acclaim";
		yield return "reputation";
		yield return "recognition";
		yield return "glory";
		yield return "fame";
		yield return "ambitious";
	}
}
