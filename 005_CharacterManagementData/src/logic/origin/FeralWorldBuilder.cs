/*
 * Describes the Feral World origin through the OriginBuilderBase hooks. Unlike the Agri-World and
 * Death World builders, it fills all three choice hooks: one group of characteristic modifiers,
 * one pair of skills and one pair of talents, each yielded as a single array. Climb and Whip are
 * forced skills, forced and speciality talents are null, the wounds modifier is 2, and the bonus
 * text has three paragraphs. Each iterator rebuilds its arrays whenever it is enumerated.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.origin;

public class FeralWorldBuilder : OriginBuilderBase
{
    protected override string GetStepName()
    {
        return "Feral World";
    }

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        // Ballistic skill, toughness and weapon skill form one group, and callers see them in the
        // array in this order.
        yield return new CharacteristicModifierData[]
        {
            GetCharacteristicModifier(CharacteristicType.BALISTIC_SKILL, true),
            GetCharacteristicModifier(CharacteristicType.TOUGHNESS, true),
            GetCharacteristicModifier(CharacteristicType.WEAPON_SKILL, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        yield return
        [
            GetSkillByType(SkillType.CONCEAL),
            GetSkillByType(SkillType.SLEIGHT_OF_HAND)
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return
        [
            GetTalentByName("Ambush"),
            GetTalentByName("Frenzy")
        ];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.CLIMB);
        yield return GetSkillByType(SkillType.WHIP);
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
        // The three paragraphs are joined by newline characters, so a caller that splits on
        // newline gets one entry per rule.
        return "Fluency: Feral worlders do not start with the Linguistics (Low Gothic) Skill at creation, however they are still capable of engaging in any verbal communication in Low Gothic that does not require a Skill Test." +
               "\nViolence Answers All: When faced with the opportunity to crush a foe utterly, even if there is great risk involved, feral world characters must pass a Routine (+20) Intelligence or Willpower Test to pass up the chance. At the Game Master’s discretion, this Test can be waived when dealing with minor disputes or when the valour of discretion is overwhelmingly obvious." +
               "\nSuspicious of Machine Spirits: Feral world characters suffer an additional –10 penalty on Common Lore(Tech), Medicae, and Tech-Use Skill Tests unless they are trained in that Skill.";
    }
}
