/*
 * Describes the divination that grants the skill given as SkillType.CD, or 2 points of AG instead
 * when the character already has it. It is the only divination here whose skill alternative
 * returns data; its talent alternative and both modifier lists return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class WarDivination : DivinationBuilderBase
{
    /// <summary>
    /// The SkillBaseData is built directly with null and false as its extra arguments, not looked
    /// up through CommonCreationStepBuilder.
    /// </summary>
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return new AlternativeCharacteristicModifier<SkillBaseData>(new SkillBaseData(SkillType.CD, null, false), CharacteristicType.AG, 2); }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() { return null; }

    protected override string GetDescription() { return "This character gains the Dodge skill as a Known skill (rank 1). If he already possesses this skill, increase his Agility characteristic by 2 instead."; }
    protected override string GetName() { return "To war is human."; }
}
