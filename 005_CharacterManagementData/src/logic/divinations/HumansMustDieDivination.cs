/*
 * Describes the divination that grants the Jaded talent, with +2 Willpower when the character
 * already has it. No skill fallback or characteristic modifier sets are built.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class HumansMustDieDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    /// <summary>
    /// Uses the one-argument TalentBaseData constructor, unlike the four-argument form given to
    /// Hatred and Resistance. It passes no speciality strings after the amount.
    /// </summary>
    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() =>
        new(new TalentBaseData(@"Jaded"),
            CharacteristicType.WILLPOWER,
            2);

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    protected override string GetDescription() => @"This character gains the Jaded talent. If he already possesses this talent, increase his Willpower characteristic by 2 instead.";

    protected override string GetName() => @"Humans must die so that humanity can endure.";
}
