/*
 * Defines the Adeptus Arbites background for character creation. It returns an Offence/Defence
 * aptitude pair, an Inquiry/Interrogate skill pair and a talent pair, plus five forced skills, a
 * bonus text and tags. Both forced talents and speciality skills are null. The lists are built
 * lazily by iterators that call CommonCreationStepBuilder on enumeration.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal class AdeptusArbitesBuilder : BackgroundBuilderBase
{
	protected override string GetStepName() => "Adeptus Arbites";

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		yield return new[] { new AptitudeBaseData(AptitudeType.OFFENCE), new(AptitudeType.DEFENCE) };
	}

	protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
	{
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.INQUIRY), CommonCreationStepBuilder.GetSkillByType(SkillType.INTERROGATE) };
	}

	protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[]
		{
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Shock"),
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
		};
	}

	protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
	{
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.AWARENESS);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Adeptus Arbites");
		// Common Lore is yielded twice with different speciality strings. The forced skill
		// sequence can therefore hold the same SkillType more than once.
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Underworld");
		// Intimidate is a forced skill here, and the bonus text below also covers Intimidation
		// tests.
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.INTIMIDATE);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SCRUTINY);
	}

	/// <summary>
	/// Both this hook and the next return null instead of yielding nothing.
	/// </summary>
	protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

	protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

	protected override string GetBonus() =>
		"An Arbitrator can re-roll any Intimidation and Interrogation test, and can substitute his Willpower bonus for his degrees of success on these tests.";

    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "police";
	    yield return "enforcer";
	    yield return "law";
	    yield return "judge";
	    yield return "judgement";
	    yield return "investigation";
	    yield return "justice";
	    yield return "jailer";
	    yield return "investigator";
    }
}
