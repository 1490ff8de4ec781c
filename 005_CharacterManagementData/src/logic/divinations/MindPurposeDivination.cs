/*
 * Describes a divination whose whole effect, choosing a new Mental Disorder instead of worsening
 * an existing one, exists only in the description text. All four data overrides return null, so
 * this class changes no characteristic, skill or talent. The rule is carried solely by
 * GetDescription.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class MindPurposeDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() { return null; }

    protected override string GetDescription() { return "When gaining Mental Disorders, the character may choose to gain a new Disorder instead of increasing the severity of an existing Disorder."; }
    protected override string GetName() { return "A mind without purpose wanders in dark places."; }
}
