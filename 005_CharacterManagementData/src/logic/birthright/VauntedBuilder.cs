/*
 * Defines the Vaunted birthright. It sets an Additional text about a 1d5 corruption gain and
 * offers a Perception/Influence aptitude pair and a Charm/Intimidate skill pair. It also forces
 * the Resistance talent with Poisons, returns corruption creation-points data with a D5 roll, and
 * yields tags. Choice talents, forced aptitudes and forced skills are null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class VauntedBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() => "Vaunted";

    /// <summary>
    /// The 1d5 in this text corresponds to RollType.D5 in BuildCreationPointsData below.
    /// </summary>
    protected override void BuildAdditionalText() => _stepToBuild.Additional = "You also gain 1d5 Corruption Points";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return new[] { new AptitudeBaseData(AptitudeType.PERCEPTION), new(AptitudeType.INFLUENCE) };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        yield return new[] { CommonCreationStepBuilder.GetSkillByType(SkillType.CHARM), CommonCreationStepBuilder.GetSkillByType(SkillType.INTIMIDATE) };
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    /// <summary>
    /// Returns null here, while the other birthrights shown yield one forced aptitude. Vaunted's
    /// aptitude comes only from the choice pair.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes() => null;

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Resistance", "Poisons");
    }

    /// <summary>
    /// Sealed like the Tainted by the Warp version. The same corruption choice type is paired with
    /// a single d5 roll instead of 2d10.
    /// </summary>
    protected sealed override CreationPointsData BuildCreationPointsData() => new(PointsChoiceType.CORRUPTION, 0, RollType.D5);

    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "depraved";
	    yield return "immoral";
	    yield return "degenerate";
	    yield return "luxury";
	    yield return "extravagant";
	    yield return "wealth";
	    yield return "wealthy";
	    yield return "rich";
    }
}
