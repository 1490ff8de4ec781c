/*
 * Supplies the Hive World homeworld data to HomeworldBuilderBase through its override hooks. The
 * fixed data covers characteristic modifiers, the Perception aptitude, bonus text, wounds, fate, a
 * fate threshold and tags. The inherited GetStep, called by StandardDh2HomeworldsFactory,
 * assembles the step from these answers. Skills, talents and choice talents are returned as null.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class HiveWorldBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Hive World";

    /// <summary>
    /// Agility and Perception are passed true and Willpower false. Nothing is created until a
    /// caller enumerates the sequence.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Agility, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Perception, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Willpower, false);
    }

    /// <summary>
    /// Sealing prevents a subclass from overriding this, so the Hive World never offers choice
    /// talents.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Perception);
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
        // The movement and Navigate bonus exists only as descriptive text. Nothing in this builder
        // grants a skill or modifier for it.
        return " A hive world character ignores crowds for purposes of movement, treating them as open terrain. "
               + "When in enclosed spaces, he also gains a +20 bonus to Navigate (Surface) tests.";
    }

    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 8;
    }

    protected override void BuildBasicFate()
    {
        // Two is the lowest FateModifier in this set of builders, and it pairs with a threshold of
        // 6.
        _stepToBuild.FateModifier = 2;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        yield return 6;
    }

    /// <summary>
    /// The iterator yields ten lowercase tags in a fixed order.
    /// </summary>
    protected override IEnumerable<string> BuildTags()
    {
        yield return "underhive";
        yield return "mass";
        yield return "crowds";
        yield return "industry";
        yield return "industrial";
        yield return "manufactorum";
        yield return "cramped";
        yield return "crowded";
        yield return "urban";
        yield return "pollution";
    }
}
