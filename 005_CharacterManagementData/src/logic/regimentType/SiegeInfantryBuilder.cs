/*
 * Defines the Siege Infantry regiment: intelligence -3 and willpower +3, Perception as the forced
 * skill and Nerves of Steel as the forced talent, with no skill or talent choices.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.enums;

namespace CharacterManagementData.logic.regimentType;

public sealed class SiegeInfantryBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName()
    {
        return "Siege Infantry";
    }
    
    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        // As in the other regiment builders shown, the -3 and the +3 sum to zero.
        yield return new CharacteristicModifierData(CharacteristicType.INTELLIGENCE, -3);
        yield return new CharacteristicModifierData(CharacteristicType.WILLPOWER, 3);
    }
    
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }
    
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // PERCEPTION here is a SkillType value, not the characteristic of the same name.
        yield return GetSkillByType(SkillType.PERCEPTION);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Nerves of Steel");
    }
}
