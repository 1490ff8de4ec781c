/*
 * Defines the Blessed Scars lure through LureBuilderBase hooks: a name, an augment note, two
 * forced skills and search tags. BuildChoiceTalents is sealed, so a subclass could still replace
 * the other hooks but not that one.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class BlessedScarsBuilder : LureBuilderBase {
	protected override string GetStepName() {
		return "Blessed Scars";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "You gain 1 Common quality cybernetic augment";
	}

	protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
		return null;
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
		// Linguistics takes the name Imperium as its second argument, while Medicae below passes
		// null there; both lookups run lazily, once per enumeration of this iterator.
		yield return GetSkillByType(SkillType.LINGUISTICS, "Imperium");
		yield return GetSkillByType(SkillType.MEDICAE, null);
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected override IEnumerable<string> BuildTags() {
		// Tags are plain lower-case strings, some with spaces, yielded in this order.
		yield return "faith";
		yield return "imperial creed";
		yield return "ecclesiarchy";
		yield return "religion";
		yield return "war";
		yield return "military";
		yield return "veteran";
		yield return "army";
		yield return "crusade";
		yield return "ministorum";
		yield return "adeptus ministorum";
		yield return "zealot";
		yield return "zealous";
	}
}
