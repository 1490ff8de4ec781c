/*
 * Describes the Agri-World origin for character creation by filling in the hooks of
 * OriginBuilderBase: a step name, one group of three characteristic modifiers, three forced
 * skills, a wounds modifier of 2 and a two-part bonus text. The hooks for skill choices, talent
 * choices, forced talents and speciality talents all return null. The hooks that return sequences
 * are iterators, so their GetSkillByType and GetCharacteristicModifier lookups run only when a
 * caller enumerates them, and run again on each enumeration.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.origin;

public class AgriWorldBuilder : OriginBuilderBase
{
    protected override string GetStepName()
    {
        return "Agri-World";
    }

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        // Only one array is yielded, so the outer sequence holds exactly one group of three
        // modifiers.
        yield return new CharacteristicModifierData[]
        {
            GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, true),
            GetCharacteristicModifier(CharacteristicType.TOUGHNESS, true),
            GetCharacteristicModifier(CharacteristicType.WILLPOWER, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    /// <summary>
    /// Sealed, so a class derived from AgriWorldBuilder cannot supply talent choices of its own.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.LORE_LANGUAGE, "Low Gothic");
        yield return GetSkillByType(SkillType.INVESTIGATION);
        yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Beasts");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 2;
    }

    protected override string GetOriginBonus()
    {
        return "One With the Land: Agri-world characters gain a +10 bonus to any Knowledge, Survival, or Trade Tests made to identify or otherwise interact with domesticated beasts or those with potential to be domesticated. They also gain a +10 bonus to any Knowledge, Survival, or Trade Tests made to identify, harvest, or cultivate food crops." +
               "\nBlind to the Horror: Agri-world characters suffer a –10 penalty to Scrutiny when using it to Oppose the Deceive Skill. Additionally, the first time an Agri-world character gains Insanity Points, he gains twice the normal amount instead.";
    }
}
