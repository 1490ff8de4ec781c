/*
 * Describes the divination that grants the Clues from the Crowds talent, or raises FEL by 2 when
 * the talent is already held. It has the same shape as the Quick Draw divination: only the talent
 * alternative returns data, and the other three overrides return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class ZealDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill()
    {
        return null;
    }

    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent()
    {
        // The talent is created by name here; per the description, FEL and the amount 2 apply
        // instead when the character already has it.
        return new AlternativeCharacteristicModifier<TalentBaseData>(new TalentBaseData("Clues from the Crowds"), CharacteristicType.FEL, 2);
    }

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        return null;
    }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        return null;
    }

    protected override string GetDescription()
    {
        return "This character gains the Clues from the Crowds talent. If he already possesses this talent, increase his Fellowship characteristic by 2 instead.";
    }

    protected override string GetName()
    {
        return "There is no substitute for zeal.";
    }
}
