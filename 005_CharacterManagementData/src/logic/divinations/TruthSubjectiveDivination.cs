/*
 * Describes a divination that raises PER by 3 and increases the first Corruption gain each session
 * by 1, so that 2 points become 3. Only the PER change is returned as data. The Corruption rule
 * exists solely in the description, and the other overrides return null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class TruthSubjectiveDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        // A single forced modifier with a positive amount of 3.
        yield return new CharacteristicModifierData(CharacteristicType.PER, 3);
    }

    protected override string GetDescription() { return "Increase this character's Perception characteristic by 3. The first time he would gain 1 or more Corruption points each session, he gains that amount plus 1 instead."; }
    protected override string GetName() { return "Truth is subjective."; }
}
