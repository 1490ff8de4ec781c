/*
 * Defines the Adeptus Mechanicus background. It returns a Knowledge/Tech aptitude pair, one group
 * of four skills, four forced skills, two forced talents, one forced trait, a bonus text and tags.
 * Choice talents and speciality skills are null. Compared with the other background builders here,
 * it adds an override of BuildForcedTraits.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal class AdeptusMechanicusBuilder : BackgroundBuilderBase
{
	protected override string GetStepName() => "Adeptus Mechanicus";

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		yield return new[] { new AptitudeBaseData(AptitudeType.KNOWLEDGE), new(AptitudeType.TECH) };
	}

	protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
	{
		// This is a single array of four skills: Awareness plus the three Operate variants. It is
		// one group, not two pairs.
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.AWARENESS), CommonCreationStepBuilder.GetSkillByType(SkillType.OPERATE_SURFACE),
			CommonCreationStepBuilder.GetSkillByType(SkillType.OPERATE_AERONAUTICA), CommonCreationStepBuilder.GetSkillByType(SkillType.OPERATE_VOIDSHIP) };
	}

	protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

	protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
	{
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LOGIC);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Adeptus Mechanicus");
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SECURITY);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.TECH_USE);
	}

	protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
	{
		// Both forced talents are looked up by name with a speciality string. The first is
		// Mechadendrite Use with Utility.
		yield return CommonCreationStepBuilder.GetTalentByName("Mechadendrite Use", "Utility");
		yield return CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile");
	}

    protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

    /// <summary>
    /// The bonus covers only cybernetics and shifts them by two levels, for example Rare becoming
    /// Average.
    /// </summary>
    protected override string GetBonus() => 
		"An Adeptus Mechanicus character counts the Availability of all cybernetics as two levels more available(Rare items count as Average, Very Rare items count as Scarce, etc.)";

	/// <summary>
	/// Within these background files, this is the only override of this hook. It yields one trait.
	/// </summary>
	protected override IEnumerable<TraitBaseData>? BuildForcedTraits()
	{
		// Target-typed new builds a TraitBaseData directly from the enum value, without going
		// through CommonCreationStepBuilder.
		yield return new(TraitType.MECHANICUS_IMPLANTS);
	}

    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "tech";
	    yield return "tech-priest";
	    yield return "omnissiah";
	    yield return "machine";
	    yield return "machines";
	    yield return "machine god";
	    yield return "technology";
	    yield return "scholar";
	    yield return "lore";
	    yield return "knowledge";
	    yield return "scientist";
	    yield return "science";
    }
}
