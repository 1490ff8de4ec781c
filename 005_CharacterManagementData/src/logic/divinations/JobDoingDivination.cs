/*
 * Describes the divination that trades +3 to Toughness or Willpower for −3 to Fellowship or
 * Strength, built as two choice sets. The talent and skill fallbacks and the forced modifiers are
 * null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.divinations;

public sealed class JobDoingDivination: DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() => null;

    /// <summary>
    /// The first array holds the gain options and the second the loss options, in the order of the
    /// description's two sentences. These pairs are the reverse of HeresyBegetsDivination's, so an
    /// edit to either class must keep the signs and characteristics aligned with its own text.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        yield return
        [
            new CharacteristicModifierData(CharacteristicType.TOUGHNESS, 3),
            new CharacteristicModifierData(CharacteristicType.WILLPOWER, 3),
        ];
        yield return
        [
            new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, -3),
            new CharacteristicModifierData(CharacteristicType.STRENGTH, -3),
        ];
    }

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    protected override string GetDescription() =>
        @"Increase this character's Toughness or Willpower characteristic by 3. Reduce his Fellowship or Strength characteristic by 3.";

    protected override string GetName() => @"If a job is worth doing, it is worth dying for.";
}
