/*
 * Provides the standard Shrine World step for StandardDh2HomeworldsFactory by overriding the
 * HomeworldBuilderBase hooks. It returns label-without-number characteristic modifiers, the
 * Willpower aptitude, a Fate-roll bonus text, wounds, fate, a threshold and tags. Skills, talents
 * and choice talents are null. The Obrivel variant matches it except for the characteristic label
 * variant and one Linguistics skill.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class ShrineWorldBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Shrine World";

    /// <summary>
    /// Fellowship and Willpower are passed true and Perception false.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Willpower, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Perception, false);
    }

    /// <summary>
    /// Sealed, so subclasses cannot add choice talents. Null signals that there are none.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Willpower);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null!;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null!;
    }

    protected override string GetHomeworldBonus()
    {
        // The 1d10 roll that preserves a Fate point is described here but not implemented in this
        // builder.
        return
            "Whenever a shrine world character spends a Fate point, he rolls 1d10. On a result of 1,"
            + " the character’s total number of Fate points is not reduced";
    }

    /// <summary>
    /// Seven wounds, three fate and a threshold of 6.
    /// </summary>
    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 7;
    }

    protected override void BuildBasicFate()
    {
        _stepToBuild.FateModifier = 3;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        yield return 6;
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Ten religious tags in fixed order, identical to the Obrivel shrine list.
        yield return "priest";
        yield return "faith";
        yield return "ecclesiarchy";
        yield return "imperial creed";
        yield return "preacher";
        yield return "religion";
        yield return "pilgrim";
        yield return "pilgrimage";
        yield return "zealot";
        yield return "zealous";
    }
}
