/*
 * Defines the Adepta Sororitas background by overriding the BackgroundBuilderBase hooks, and every
 * hook returns fixed data. It supplies one aptitude pair, two skill pairs and one talent pair,
 * plus three forced skills, one forced talent, a bonus text and a tag list. The sequence hooks are
 * iterators. The CommonCreationStepBuilder lookups inside them run only when a caller enumerates
 * the result, and they run again on each new enumeration.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal class AdeptaSororitasBuilder : BackgroundBuilderBase
{
	protected override string GetStepName() => "Adepta Sororitas";

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		yield return new[] { new AptitudeBaseData(AptitudeType.OFFENCE), new(AptitudeType.SOCIAL) };
	}

	protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
	{
		// Each yield produces its own array. This method therefore returns two separate groups of
		// two skills, not one group of four.
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.CHARM), CommonCreationStepBuilder.GetSkillByType(SkillType.INTIMIDATE) };
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.MEDICAE), CommonCreationStepBuilder.GetSkillByType(SkillType.PARRY) };
	}

	protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
	{
		// The explicit IOneOrMoreTalents element type is needed because the lookups return talent
		// data that must be stored as that interface type.
		yield return new IOneOrMoreTalents[]
		{
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Flame"),
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las")
		};
	}

	protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
	{
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.ATHLETICS);
		// The second argument passes a speciality string. Here it repeats the step name, and the
		// next line uses it for the High Gothic language.
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Adepta Sororitas");
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LINGUISTICS, "High Gothic");
	}

	protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
	{
		yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Chain");
	}

    /// <summary>
    /// Returns null rather than an empty iterator, so a caller receives no sequence at all for
    /// speciality skills.
    /// </summary>
    protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

    protected override string GetBonus() =>
        "Whenever an Adepta Sororitas character would gain 1 or more Corruption Points, she gains that many Insanity Points minus 1 (to a minimum of 0) instead.";

    protected override IEnumerable<string>? BuildTags()
    {
	    // Tags are plain lowercase strings. Singular and plural spellings appear as separate
	    // entries, as on this line and the next.
	    yield return "sister of battle";
	    yield return "sisters of battle";
	    yield return "military";
	    yield return "scholar";
	    yield return "negotiator";
	    yield return "physician";
	    yield return "medic";
	    yield return "medicae";
	    yield return "medicine";
	    yield return "faith";
	    yield return "zealot";
	    yield return "zealous";
	    yield return "ecclesiarchy";
	    yield return "imperial creed";
	    yield return "preacher";
	    yield return "religion";
	    yield return "order";
	    yield return "healer";
    }
}
