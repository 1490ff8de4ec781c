/*
 * Defines the Salvage and Recovery regiment: toughness -3 and intelligence +3 as forced modifiers,
 * Investigation as its forced skill and one pair of talents offered as a choice, with no forced
 * talents and no skill choices.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.enums;

namespace CharacterManagementData.logic.regimentType;

public sealed class SalvageAndRecoveryRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName()
    {
        return "Salvage and Recovery Regiment";
    }
    
    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.TOUGHNESS, -3);
        yield return new CharacteristicModifierData(CharacteristicType.INTELLIGENCE, 3);
    }
    
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }
    
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // Both talents sit in one array, so the outer sequence holds a single group of two
        // options.
        yield return [GetTalentByName("Nerves of Steel"), GetTalentByName("Battlefield Tech-Wright")];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.INVESTIGATION);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null;
    }
}
