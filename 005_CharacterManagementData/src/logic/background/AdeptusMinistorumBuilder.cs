/*
 * Defines the Adeptus Ministorum background. It returns a Leadership/Social aptitude pair, an
 * Inquiry/Scrutiny skill pair and a Flame/Solid Projectile talent pair, plus four forced skills, a
 * bonus text and tags. Forced talents and speciality skills are null. Like the other builders, its
 * iterator hooks perform their lookups lazily on enumeration.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal class AdeptusMinistorumBuilder : BackgroundBuilderBase
{
	protected override string GetStepName() => "Adeptus Ministorum";

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		yield return new[] { new AptitudeBaseData(AptitudeType.LEADERSHIP), new(AptitudeType.SOCIAL) };
	}

	protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
	{
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.INQUIRY), CommonCreationStepBuilder.GetSkillByType(SkillType.SCRUTINY) };
	}

	protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[]
		{
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Flame"),
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
		};
	}

	protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
	{
		// Four skills are forced here. Two of them, Common Lore and Linguistics, carry speciality
		// strings.
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CHARM);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMAND);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Adeptus Ministorum");
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LINGUISTICS, "High Gothic");
	}

	/// <summary>
	/// Both talent data sources for this background come from the choice group, because this hook
	/// and the next return null.
	/// </summary>
	protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

	protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

	/// <summary>
	/// The text doubles the usual Fate point test bonus from +10 to +20.
	/// </summary>
	protected override string GetBonus() =>
		"When spending a Fate point to gain a + 10 bonus to any one test, an Adeptus Ministorum character gains a +20 bonus instead.";

    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "priest";
	    yield return "faith";
	    yield return "ecclesiarchy";
	    yield return "imperial creed";
	    yield return "preacher";
	    yield return "religion";
	    yield return "pilgrim";
	    yield return "zealot";
	    yield return "zealous";
    }
}
