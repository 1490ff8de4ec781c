/*
 * Describes the divination that lowers Perception by 3 as a forced modifier. Its Insanity clause
 * is carried by the description text alone, and the other builders return null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.divinations;

public sealed class IgnoranceDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() => null;

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    /// <summary>
    /// An iterator with a single yield, so the base appends exactly one forced modifier. The amount
    /// is negative, −3, matching the "reduce" wording. InsaneDivination has the same shape with +3
    /// Willpower.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.PERCEPTION, -3);
    }

    protected override string GetDescription() =>
        @"Reduce this character's Perception characteristic by 3. The first time he would gain 1 or more Insanity points each session, he reduces that amount by 1 (to a minimum of 0) instead.";

    protected override string GetName() => @"Ignorance is a wisdom of its own.";
}
