/*
 * Describes the Feudal World origin through the OriginBuilderBase hooks: one group of three
 * characteristic modifiers, Drive and Common Lore (War) as forced skills, one pair of talents to
 * choose from, a wounds modifier of 1 and a two-paragraph bonus. The hooks for choice skills,
 * forced talents and speciality talents return null. The overrides are declared in a different
 * order from the other origin builders, which has no effect because the order of method
 * declarations in a C# class carries no meaning.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.origin;

public class FeudalWorldBuilder : OriginBuilderBase
{
    protected override string GetStepName()
    {
        return "Feudal World";
    }

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData[]
        {
            GetCharacteristicModifier(CharacteristicType.WEAPON_SKILL, true),
            GetCharacteristicModifier(CharacteristicType.TOUGHNESS, true),
            GetCharacteristicModifier(CharacteristicType.WILLPOWER, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.DRIVE);
        // The string argument is passed along with the skill type, the same form the other origins
        // use for Low Gothic and Beasts.
        yield return GetSkillByType(SkillType.COMMON_LORE, "War");
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return
        [
            GetTalentByName("Duelist"),
            GetTalentByName("Double Team")
        ];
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
        _stepToBuild.WoundsModifier = 1;
    }

    protected override string GetOriginBonus()
    {
        return "Fluency: Feudal worlders do not start with the Linguistics (Low Gothic) Skill at creation, however they are still capable of engaging in any verbal communication in Low Gothic that does not require a Skill Test." +
               "\nSuspicious of Machine Spirits: Feudal world characters suffer an additional –10 penalty on Common Lore(Tech), Medicae, and Tech-Use Skill Tests unless they are trained in that Skill.";
    }
}
