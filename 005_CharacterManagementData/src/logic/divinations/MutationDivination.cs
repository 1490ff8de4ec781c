/*
 * Describes the divination that calls for one roll on Malignancies. It returns null from all four
 * modifier overrides and instead overrides BuildIfGivesRandomMalignancy, a virtual hook that the
 * other divinations here leave to the base class.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class MutationDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() { return null; }

    protected override bool BuildIfGivesRandomMalignancy()
    {
        // This is only a flag; the roll itself and applying its result are not done in this class.
        return true;
    }

    protected override string GetDescription() { return "Roll once on Malignancies and apply the result."; }
    protected override string GetName() { return "Mutation without, corruption within."; }
}
