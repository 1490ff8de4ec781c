/*
 * Provides the standard Quarantine World step by overriding the HomeworldBuilderBase hooks. It
 * uses label-without-number characteristic modifiers, the Leadership aptitude, a Subtlety bonus
 * text, wounds, fate, a threshold and tags. This is the variant StandardDh2HomeworldsFactory
 * lists. Skills, talents and choice talents all come back null.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class QuarantineWorldBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Quarantine World";

    /// <summary>
    /// BallisticSkill and Intelligence are passed true and Strength false.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.BallisticSkill, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Intelligence, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Strength, false);
    }

    /// <summary>
    /// Sealed, so a subclass cannot introduce choice talents. Null means there are none.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Leadership);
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
        // The Subtlety rule refers to the warband and is kept as text only.
        return "Whenever the warband’s Subtlety would decrease, it decreases by 2 less (to a minimum reduction of 1).";
    }

    /// <summary>
    /// Eight wounds, three fate and a threshold of 9.
    /// </summary>
    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 8;
    }

    protected override void BuildBasicFate()
    {
        _stepToBuild.FateModifier = 3;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        yield return 9;
    }

    protected override IEnumerable<string> BuildTags()
    {
        // The same five tags as the Obrivel quarantine builder, in a different order.
        yield return "classified";
        yield return "restricted";
        yield return "mystery";
        yield return "mysterious";
        yield return "secrecy";
    }
}
