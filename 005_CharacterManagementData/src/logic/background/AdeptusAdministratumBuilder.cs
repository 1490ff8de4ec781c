/*
 * Defines the Adeptus Administratum background through the BackgroundBuilderBase hooks. It returns
 * one aptitude pair, one skill pair, one talent pair, three forced skills, one speciality skill, a
 * bonus text and tags. There are no forced talents. The iterator hooks defer their
 * CommonCreationStepBuilder lookups until the result is enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal class AdeptusAdministratumBuilder : BackgroundBuilderBase
{
	protected override string GetStepName() => "Adeptus Administratum";

	protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
	{
		yield return new[] { new AptitudeBaseData(AptitudeType.KNOWLEDGE), new(AptitudeType.SOCIAL) };
	}

	protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
	{
		yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.COMMERCE), CommonCreationStepBuilder.GetSkillByType(SkillType.MEDICAE) };
	}

	protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
	{
		yield return new IOneOrMoreTalents[]
		{
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Las"),
			CommonCreationStepBuilder.GetTalentByName("Weapon Training", "Solid Projectile")
		};
	}

	protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
	{
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LOGIC);
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Adeptus Administratum");
		yield return CommonCreationStepBuilder.GetSkillByType(SkillType.LINGUISTICS, "High Gothic");
	}

	/// <summary>
	/// Null forced talents mean that this background's only talent data comes from the choice group
	/// above.
	/// </summary>
	protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    /// <summary>
    /// Unlike the other hooks in this class, its return type is not nullable. It always yields
    /// exactly one skill.
    /// </summary>
    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
	    // Scholastic Lore is requested without a speciality. The Common Lore and Linguistics
	    // entries above name theirs.
	    yield return CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.SCHOLASTIC_LORE);
    }

    /// <summary>
    /// The examples in this text show the shift by one availability level, for example Very Rare
    /// becoming Rare.
    /// </summary>
    protected override string GetBonus() =>
		"An Adeptus Administratum character counts the Availability of all items as one level more available (Very Rare items count as Rare, Average items count as Common, etc.).";

    /// <summary>
    /// Some tags, such as the medicine and commerce ones, relate to the Medicae and Commerce choice
    /// skills above.
    /// </summary>
    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "bureaucrat";
	    yield return "scribe";
	    yield return "bureaucracy";
	    yield return "scholar";
	    yield return "lore";
	    yield return "knowledge";
	    yield return "official";
	    yield return "physician";
	    yield return "medic";
	    yield return "medicae";
	    yield return "medicine";
	    yield return "trader";
	    yield return "trade";
	    yield return "commerce";
	    yield return "administration";
	    yield return "archivist";
    }
}
