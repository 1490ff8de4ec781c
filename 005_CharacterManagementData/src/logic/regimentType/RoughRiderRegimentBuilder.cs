/*
 * Defines the Rough Rider regiment on top of RegimentTypeBuilderBase: a pair of modifiers,
 * strength -3 and ballistic skill +3, Interrogation as the only forced skill and Catfall as the
 * only forced talent, with no skill or talent choices.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.enums;

namespace CharacterManagementData.logic.regimentType;

public sealed class RoughRiderRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName()
    {
        return "Rough Rider Regiment";
    }
    
    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        // The two modifiers cancel out in total, moving three points from one characteristic to
        // another.
        yield return new CharacteristicModifierData(CharacteristicType.STRENGTH, -3);
        yield return new CharacteristicModifierData(CharacteristicType.BALISTIC_SKILL, 3);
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
        yield return GetSkillByType(SkillType.INTERROGATION);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Catfall");
    }
}
