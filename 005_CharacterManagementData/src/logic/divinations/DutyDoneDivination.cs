/*
 * Describes the divination that grants the Resistance talent against Cold, Heat or Fear, with +2
 * Toughness as the fallback. It has no skill fallback and no plain characteristic modifiers.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.divinations;

public sealed class DutyDoneDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    /// <summary>
    /// The three strings after the amount list the specialities that the description offers for
    /// Resistance. By contrast, Hatred in BoonBaneDivination passes none, matching its "choose any
    /// one" text.
    /// </summary>
    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() =>
        new(new TalentBaseData(@"Resistance", null, false, true),
            CharacteristicType.TOUGHNESS,
            2,
            @"Cold", @"Heat", @"Fear");

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    protected override string GetDescription() => @"This character gains the Resistance (Cold, Heat, or Fear) talent. If he already possesses this talent, increase his Toughness characteristic by 2 instead.";

    protected override string GetName() => @"The only true fear is dying without your duty done.";
}
