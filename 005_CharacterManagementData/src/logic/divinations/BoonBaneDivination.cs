/*
 * Describes the divination that grants the Hatred talent. It supplies its name, rules text and a
 * talent-or-Strength fallback to the base builder, and every other modifier slot returns null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class BoonBaneDivination: DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    /// <summary>
    /// Pairs the Hatred talent with a fallback of +2 Strength, the same trade the description
    /// states for a character who already has the talent. No speciality strings follow the amount,
    /// which fits the "choose any one" wording.
    /// </summary>
    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() =>
        new(new TalentBaseData(@"Hatred", null, false, true),
            CharacteristicType.STRENGTH,
            2);

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    protected override string GetDescription() => @"This character gains the Hatred (choose any one) talent. If he already possessed this talent, increase his Strength characteristic by 2 instead.";

    protected override string GetName() => @"Be a boon to your allies and the bane of your enemies.";
}
