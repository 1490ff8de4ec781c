/*
 * Describes a divination that lowers AG by 3 and adds a once-per-session roll against Critical
 * damage. Only the lowering is data, returned from BuildForcedCharacteristicModifiers. The 1d10
 * roll appears only in the description, and the other three data overrides return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;
using System.Collections.Generic;

namespace CharacterManagementData.logic.divinations;

public sealed class PainOfTheBulletDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }

    /// <summary>
    /// This iterator yields one modifier, so the sequence always has exactly one entry; the
    /// negative amount encodes the reduction.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.AG, -3);
    }

    protected override string GetDescription() { return "Reduce this character's Agility characteristic by 3. The first time this character suffers Critical damage each session, roll 1d10. On a result of 10, he does not suffer any Critical Effects, though the damage still counts as Critical damage."; }
    protected override string GetName() { return "The pain of the bullet is ecstasy compared to damnation."; }
}
