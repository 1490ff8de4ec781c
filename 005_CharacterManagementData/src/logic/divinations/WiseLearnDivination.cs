using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class WiseLearnDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        // The first group holds the +3 options and the second the -3 options; picking one from
        // each gives, for example, I +3 with WS -3.
        yield return new CharacteristicModifierData[] { new CharacteristicModifierData(CharacteristicType.AG, 3), new CharacteristicModifierData(CharacteristicType.I, 3) };
        yield return new CharacteristicModifierData[] { new CharacteristicModifierData(CharacteristicType.WS, -3), new CharacteristicModifierData(CharacteristicType.BS, -3) };
    }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers() { return null; }

    protected override string GetDescription() { return "Increase this character's Agility or Intelligence Characteristic by 3. Reduce his Weapon Skill or Ballistic Skill characteristic by 3."; }
    protected override string GetName() { return "The wise learn from the deaths of others."; }
}
