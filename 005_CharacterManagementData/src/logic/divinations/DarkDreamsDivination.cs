/*
 * Describes the Malignancy-choice divination, which carries only a name and rules text. All four
 * modifier builders return null, so the base fills them with empty defaults.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class DarkDreamsDivination: DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() => null;

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    /// <summary>
    /// The Malignancy choice exists only in this text. This class does not override the base's
    /// random-malignancy hook, so that flag keeps its false default.
    /// </summary>
    protected override string GetDescription() => "Whenever this character would roll on Malignancies, he may instead select any one result and gain that Malignancy.";

    protected override string GetName() => @"Dark dreams lie upon the heart.";
}
