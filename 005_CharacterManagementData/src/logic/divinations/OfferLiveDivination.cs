/*
 * Describes a divination whose effect exists only as description text: a 1d10 roll when burning
 * Fate threshold that, on a 10, keeps the threshold intact. Every data override returns null and
 * no extra hooks are overridden. The class therefore contributes a name and description but no
 * modifiers.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class OfferLiveDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() { return null; }

    protected override string GetDescription() { return "When this character burns Fate threshold to survive a lethal injury, roll 1d10. On a result of 10, he survives whatever grievous wound would have killed him but does not reduce his Fate threshold."; }
    protected override string GetName() { return "Even one who has nothing can still offer his life."; }
}
