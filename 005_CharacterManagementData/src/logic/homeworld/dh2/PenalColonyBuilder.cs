/*
 * Supplies the Penal Colony homeworld by overriding the HomeworldBuilderBase hooks. It returns
 * three characteristic modifiers, the Toughness aptitude, two forced skills, one forced talent,
 * bonus text, wounds, fate, a threshold and tags. StandardDh2HomeworldsFactory creates it and
 * calls the inherited GetStep to obtain the finished step. This is the only builder in that
 * factory's list that grants both forced skills and a forced talent.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class PenalColonyBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Penal Colony";

    /// <summary>
    /// Toughness and Perception are passed true and Influence false. The label variant omits the
    /// number.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Toughness, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Perception, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Influence, false);
    }

    /// <summary>
    /// Sealed null override, so this homeworld and any subclass offer no choice talents.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Toughness);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // The two skills match the Rank 1 skills named in the bonus text. CommonLore takes
        // "Underworld" as its second argument, while Scrutiny takes none.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Scrutiny);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.CommonLore,
            "Underworld");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        // "Criminal Cartels" matches the parenthesised part of "Peer (Criminal Cartels)" in the
        // bonus text. The trailing true is passed through to GetTalentByName unchanged.
        yield return CommonCreationStepBuilder.GetTalentByName("Peer", "Criminal Cartels", true);
    }

    protected override string GetHomeworldBonus()
    {
        return
            "A penal colony character begins with one Rank in the Common Lore (Underworld) and Scrutiny skills, "
            + "and starts with the Peer (Criminal Cartels) talent.";
    }

    protected override void BuildWoundsModifier()
    {
        // Ten is the highest WoundsModifier among these builders. The others range from 7 to 9.
        _stepToBuild.WoundsModifier = 10;
    }

    protected override void BuildBasicFate()
    {
        _stepToBuild.FateModifier = 3;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        // A single threshold of 8 for this homeworld's fate value of 3.
        yield return 8;
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Six tags, yielded lazily in this order.
        yield return "scum";
        yield return "bandit";
        yield return "criminal";
        yield return "outlaw";
        yield return "thug";
        yield return "gangster";
    }
}
