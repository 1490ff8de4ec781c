/*
 * Describes the divination that raises Willpower by 3 through a forced modifier. The extra
 * Insanity point per session lives only in the description text.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.divinations;

public sealed class InsaneDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() => null;

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    /// <summary>
    /// Yields a single +3 Willpower modifier, which the base appends to the forced list with no
    /// choice involved. The positive sign, against IgnoranceDivination's −3, marks it as a gain.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.WILLPOWER, 3);
    }

    protected override string GetDescription() =>
        @"Increase this character's Willpower characteristic by 3. The first time he would gain 1 or more Insanity points each session, he gains that amount plus 1 instead.";

    protected override string GetName() => @"Only the insane have strength enough to prosper.";
}
