/*
 * Describes a divination that raises PER by 2 and allows re-rolling Awareness tests to avoid being
 * Surprised. The PER change is the only data returned. The re-roll exists only as description
 * text, while the other three overrides return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class SuspiciousMindDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        // A positive amount, so this forced modifier raises the characteristic by 2.
        yield return new CharacteristicModifierData(CharacteristicType.PER, 2);
    }

    protected override string GetDescription() { return "Increase this character’s Perception characteristic by 2. Additionally, he may re-roll Awareness tests to avoid being Surprised."; }
    protected override string GetName() { return "A suspicious mind is a healthy mind."; }
}
