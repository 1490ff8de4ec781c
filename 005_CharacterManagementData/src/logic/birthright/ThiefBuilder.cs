/*
 * Defines the Thief birthright. It sets Additional to "None" and yields one forced Perception
 * aptitude, one forced Sleight of Hand skill and one forced Catfall talent, plus tags. All three
 * choice hooks return null, so nothing in this step is offered as a group.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class ThiefBuilder : BirthrightBuilderBase
{
    /// <summary>
    /// The literal "None" is stored as text rather than leaving Additional unset.
    /// </summary>
    protected override void BuildAdditionalText() => _stepToBuild.Additional = "None";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes() => null;

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills() => null;

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new(AptitudeType.PERCEPTION);
    }
    
    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SLEIGHT_OF_HAND);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // This call passes only a name with no speciality, unlike the Weapon Training lookups in
        // other builders.
        yield return CommonCreationStepBuilder.GetTalentByName("Catfall");
    }

    /// <summary>
    /// Placing this override after the others has no effect, because member order in a class does
    /// not change behaviour.
    /// </summary>
    protected override string GetStepName() => "Thief";

    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "scum";
	    yield return "bandit";
	    yield return "criminal";
	    yield return "rogue";
	    yield return "outlaw";
	    yield return "burglar";
	    yield return "robber";
    }
}
