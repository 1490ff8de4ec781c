/*
 * Describes the Highborn homeworld by overriding the HomeworldBuilderBase hooks with fixed data:
 * three characteristic modifiers, one aptitude, a bonus text, wounds and fate values, one fate
 * threshold and search tags. StandardDh2HomeworldsFactory creates a new instance and calls the
 * inherited GetStep, which produces a CommonCreationStepChoicesSet from these answers. This
 * homeworld grants no forced skills, forced talents or choice talents.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class HighbornBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Highborn";

    /// <summary>
    /// The iterator builds the modifiers lazily, in this order. Fellowship and Influence are passed
    /// true and Toughness false. The label variant used here leaves the number out, unlike the
    /// Obrivel builders.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Influence, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, false);
    }

    /// <summary>
    /// Sealed, so a subclass of this builder cannot add choice talents back. The nullable return
    /// type lets null stand for none.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Fellowship);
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
        return
            "Any time a highborn character would reduce his Influence, he reduces it by 1 less (to a minimum reduction of 1).";
    }

    /// <summary>
    /// Writes directly onto the base class's _stepToBuild, so the call only works once that object
    /// exists.
    /// </summary>
    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 9;
    }

    protected override void BuildBasicFate()
    {
        // Four is the largest FateModifier among these homeworld builders. Every other builder
        // uses 2 or 3.
        _stepToBuild.FateModifier = 4;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        // Yields a single threshold. Ten is the highest value among these builders.
        yield return 10;
    }

    protected override IEnumerable<string> BuildTags()
    {
        yield return "elite";
        yield return "wealthy";
        yield return "family";
        yield return "inheritance";
        yield return "descendant";
        yield return "influencial";
        yield return "rich";
        yield return "noble";
        yield return "nobleborn";
        yield return "nobility";
        yield return "privileged";
        yield return "luxury";
        yield return "aristocrat";
    }
}
