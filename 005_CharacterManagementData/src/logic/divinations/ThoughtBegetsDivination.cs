using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class ThoughtBegetsDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        // A single-entry forced sequence in which -3 encodes the reduction.
        yield return new CharacteristicModifierData(CharacteristicType.I, -3);
    }

    protected override string GetDescription() { return "Reduce this character's Intelligence characteristic by 3. The first time he would gain 1 or more Corruption points each session, he reduces that amount by 1 (to a minimum of 0) instead."; }
    protected override string GetName() { return "Thought begets Heresy."; }
}
