/*
 * Describes the divination that grants the Quick Draw talent, or 2 points of AG when the talent is
 * already held. Only the talent alternative returns data; the skill alternative and both
 * characteristic modifier lists return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class KillAlienDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    /// <summary>
    /// The constructor arguments follow the description: the talent to grant, the characteristic to
    /// raise instead, and the amount 2.
    /// </summary>
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return new AlternativeCharacteristicModifier<TalentBaseData>(new TalentBaseData("Quick Draw"), CharacteristicType.AG, 2); }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() { return null; }

    protected override string GetDescription() { return "This character gains the Quick Draw talent. If he already possesses this talent, increase his Agility characteristic by 2 instead."; }
    protected override string GetName() { return "Kill the alien before it can speak its lies."; }
}
