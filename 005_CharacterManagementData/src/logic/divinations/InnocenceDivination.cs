/*
 * Describes the divination that grants the Keen Intuition talent, falling back to +2 Intelligence
 * when the talent is already held. All other modifier builders return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class InnocenceDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    /// <summary>
    /// Same pattern as the Jaded divination: one-argument talent data, a characteristic, and the
    /// amount 2 that the description quotes.
    /// </summary>
    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() =>
        new(new TalentBaseData(@"Keen Intuition"),
            CharacteristicType.INTELLIGENCE,
            2);

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    protected override string GetDescription() => @"This character gains the Keen Intuition talent. If he already possesses this talent, increase his Intelligence characteristic by 2 instead.";

    protected override string GetName() => @"Innocence is an illusion.";
}
