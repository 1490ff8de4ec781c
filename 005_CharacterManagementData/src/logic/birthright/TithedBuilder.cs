/*
 * Defines the Tithed birthright. It sets Additional to "None", offers one skill pair and one
 * talent pair, and yields a forced Toughness aptitude and tags. Forced skills and talents are
 * null, so apart from the aptitude, everything this step grants comes from the two groups.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class TithedBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() => "Tithed";

    protected override void BuildAdditionalText() => _stepToBuild.Additional = "None";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes() => null;

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // The pair mixes a fully specified skill with a Linguistics skill that has no speciality.
        yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.OPERATE_SURFACE), CommonCreationStepBuilder.GetSkillLackingSpecialityByType(SkillType.LINGUISTICS) };
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return new IOneOrMoreTalents[]
        {
            CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Peer", true),
            CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Weapon Training", false)
        };
    }

    /// <summary>
    /// Declared non-nullable, unlike most hooks, and it always yields one aptitude.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new(AptitudeType.TOUGHNESS);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    /// <summary>
    /// The tags list both military and navy terms as separate entries.
    /// </summary>
    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "fighter";
	    yield return "warrior";
	    yield return "military";
	    yield return "veteran";
	    yield return "army";
	    yield return "war";
	    yield return "soldier";
	    yield return "imperial guard";
	    yield return "astra militarum";
	    yield return "imperial navy";
	    yield return "navy";
	    yield return "vessel";
	    yield return "starship";
    }
}
