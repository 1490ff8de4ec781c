/*
 * Defines the Dark Visionary lure: the step name, text about an Enemy and a roll of 1d10
 * Corruption or Insanity Points, one group of three Forbidden Lore skills, a forced Peer
 * (Heretical Cult) talent, creation points data and search tags. The choice-talent and
 * creation-points overrides are sealed, so a subclass of this non-sealed class can replace the
 * other hooks but not these two.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class DarkVisionaryBuilder : LureBuilderBase {
	protected override string GetStepName() {
		return "Dark Visionary";
	}

	protected override void BuildAdditionalText() {
		_stepToBuild.Additional = "You gain an Enemy in the form of an Inquisitional Retinue.\n" +
		                          "You also gain 1d10 Corruption Points or 1d10 Insanity Points.";
	}

	protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() {
		// All three Forbidden Lore specialisations sit in one array, so they form a single group
		// rather than three separate ones.
		yield return new[] {
			GetSkillByType(SkillType.FORBIDDEN_LORE, "Daemonology"),
			GetSkillByType(SkillType.FORBIDDEN_LORE, "Archeotech"),
			GetSkillByType(SkillType.FORBIDDEN_LORE, "Chaos S.M."),
		};
	}

	protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() {
		return null;
	}

	protected override IEnumerable<SkillBaseData> BuildForcedSkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildForcedTalents() {
		yield return GetTalentByName("Peer", "Heretical Cult", true);
	}

	protected sealed override CreationPointsData BuildCreationPointsData() {
		// CHOICE and D10 go with the text above, which offers 1d10 Corruption or 1d10 Insanity
		// Points.
		return new CreationPointsData(PointsChoiceType.CHOICE, 0, RollType.D10);
	}

	protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() {
		return null;
	}

	protected override IEnumerable<TalentBaseData> BuildSpecialityTalents() {
		return null;
	}

	protected override IEnumerable<string> BuildTags() {
		yield return "renegade";
		yield return "blasphemous";
		yield return "heresy";
		yield return "heretic";
		yield return "heretical";
		yield return "profane";
		yield return "chaos";
		yield return "daemon";
		yield return "daemons";
		yield return "traitor";
		yield return "cultist";
		yield return "cult";
		yield return "scholar";
	}
}
