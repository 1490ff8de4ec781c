/*
 * Describes the divination that raises the Fate threshold by 1. It returns null from all four
 * modifier overrides and overrides BuildFateModifier instead.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class ServeDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() { return null; }

    /// <summary>
    /// The nullable int return type allows for no value; this override always supplies 1, matching
    /// the description's increase of 1.
    /// </summary>
    protected override int? BuildFateModifier()
    {
        return 1;
    }

    protected override string GetDescription() { return "Increase this character's Fate threshold by 1."; }
    protected override string GetName() { return "Do not ask why you serve. Only ask how."; }
}
