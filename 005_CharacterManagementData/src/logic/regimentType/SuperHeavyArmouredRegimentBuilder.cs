/*
 * Defines the Super-Heavy Armoured regiment: weapon skill -3 and agility +3, Investigation as the
 * forced skill and Technical Knock as the forced talent, with no skill or talent choices.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.enums;

namespace CharacterManagementData.logic.regimentType;

/// <summary>
/// The class is not sealed, so a subclass could still override the step name, forced modifiers,
/// forced skills and forced talents. It cannot override talent choices, because that override is
/// sealed.
/// </summary>
public class SuperHeavyArmouredRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName()
    {
        return "Super-Heavy Armoured Regiment";
    }
    
    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.WEAPON_SKILL, -3);
        yield return new CharacteristicModifierData(CharacteristicType.AGILITY, 3);    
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
        yield return GetSkillByType(SkillType.INVESTIGATION);
    }

    protected override  IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return GetTalentByName("Technical Knock");
    }
}
