/*
 * Defines the False Man birthright as data for a character-creation step. Its overrides give the
 * base builder a name, an extra-text line, one aptitude choice group, one forced talent, an
 * insanity roll and search tags. The skill choice, talent choice, forced aptitude and forced skill
 * overrides return null rather than an empty sequence.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class FalseManBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() =>
        "False Man";

    protected override void BuildAdditionalText() =>
        _stepToBuild.Additional =
            "You gain 2d10 Insanity Points";

    /// <summary>
    /// Yields exactly one group holding nine aptitudes. Because this is an iterator, the array is
    /// built only when the sequence is enumerated, and again on each enumeration.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return new[]
        {
            new AptitudeBaseData(AptitudeType.WEAPON_SKILL),
            new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL),
            new AptitudeBaseData(AptitudeType.PERCEPTION),
            new AptitudeBaseData(AptitudeType.DEXTERITY),
            new AptitudeBaseData(AptitudeType.STRENGTH),
            new AptitudeBaseData(AptitudeType.INTELLIGENCE),
            new AptitudeBaseData(AptitudeType.WILLPOWER),
            new AptitudeBaseData(AptitudeType.TOUGHNESS),
            new AptitudeBaseData(AptitudeType.FELLOWSHIP)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return default;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return default;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        return default;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return default;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // As an iterator, this method runs the talent lookup only when the sequence is read, not
        // when the method is called. Any error from the lookup therefore surfaces wherever the
        // sequence is first enumerated.
        yield return CommonCreationStepBuilder.GetTalentByName("Prosanguine", mustProvideSpecialization: false);
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // These values mirror the Additional text: a flat 0 with the D10X2 roll matches "2d10
        // Insanity Points", so the two must change together. Sealed stops further subclasses from
        // replacing this.
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D10X2);
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "vat-grown";
        yield return "experiments";
        yield return "experiment";
        yield return "test subject";
        yield return "unnatural";
        yield return "secret";
    }
}
