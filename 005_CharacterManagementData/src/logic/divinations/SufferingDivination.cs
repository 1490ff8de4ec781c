/*
 * Describes a divination that lowers T by 3 and gives a once-per-session +20 bonus after first
 * taking damage. Only the lowering is returned as data. The bonus lives only in GetDescription,
 * and the skill, talent and choice overrides return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class SufferingDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        // The amount of -3 is a reduction, and it is forced rather than chosen.
        yield return new CharacteristicModifierData(CharacteristicType.T, -3);
    }

    protected override string GetDescription() { return "Reduce this character's Toughness characteristic by 3. The first time that this character suffers any damage each session, he gains a +20 bonus to the next test he makes before the end of his next turn."; }
    protected override string GetName() { return "Suffering is an unrelenting instructor."; }
}
