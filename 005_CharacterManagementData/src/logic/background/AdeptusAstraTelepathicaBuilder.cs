/*
 * Defines the Adeptus Astra Telepathica background. It returns a Defence/Psyker aptitude pair, two
 * skill pairs, three forced skills, one forced Las weapon talent, a two-part bonus text and tags.
 * Choice talents and speciality skills are null. The skill and talent lists are iterators, so
 * their lookups run each time the result is enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal class AdeptusAstraTelepathicaBuilder : BackgroundBuilderBase
{
	protected override string GetStepName() => "Adeptus Astra Telepathica";

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		yield return new[] { new AptitudeBaseData(AptitudeType.DEFENCE), new(AptitudeType.PSYKER) };
	}

	protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
	{
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.DECEIT), CommonCreationStepBuilder.GetSkillByType(SkillType.INTERROGATE) };
		// This second yield forms an independent group from the Deceit/Interrogate pair above.
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.PSYNISCIENCE), CommonCreationStepBuilder.GetSkillByType(SkillType.SCRUTINY) };
	}

	/// <summary>
	/// Null choice talents mean the Las talent below is this background's only talent data.
	/// </summary>
	protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

	protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
	{
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.AWARENESS);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Adeptus Astra Telepathica");
		// Forbidden Lore takes a speciality string, just as Common Lore does on the line above.
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.FORBIDDEN_LORE, "Warp");
	}

	protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
	{
		yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las");
	}

	protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

    /// <summary>
    /// Three literals are concatenated. The embedded newline splits the result into two lines: the
    /// phenomenon modifier first, then the Sanctioned trait rule.
    /// </summary>
    protected override string GetBonus() => 
		"When the character or an ally within 10 metres triggers a roll on Psychic Phenomenon, " +
            "the Adeptus Astra Telepathica character can increase or decrease the result by amount equal to his Willpower bonus.\n" + 
		"If the character takes the Psyker elite advance during character creation, he also gains the Sanctioned trait.";

    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "psyker";
	    yield return "sanctioned";
	    yield return "sanctioned psyker";
	    yield return "psychic";
	    yield return "warp";
	    yield return "astropath";
    }
}
