/*
 * Describes the Shrine World origin. It offers a choice between Weapon Skill and Willpower and a
 * choice among three Hatred talents, and it forces a Fellowship modifier and three skills. It
 * leaves wounds unchanged and supplies three bonus rules joined as one text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin;

public sealed class ShrineWorldBuilder : OriginBuilderBase
{
    protected override string GetStepName()
        => "Shrine World";

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        yield return new[]
        {
            GetCharacteristicModifier(CharacteristicType.WEAPON_SKILL, true),
            GetCharacteristicModifier(CharacteristicType.WILLPOWER, true)
        };
    }
    
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        // The forced Fellowship modifier sits outside the choice group, so it is granted whichever
        // of Weapon Skill and Willpower is picked.
        yield return GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, true);
    }
    
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // The same Hatred talent appears three times, told apart by Heretics, Mutants or Psykers.
        // The trailing comma after the last entry is allowed in C# array initialisers.
        yield return new IOneOrMoreTalents[]
        {
            CommonCreationStepBuilder.GetTalentByName("Hatred", "Heretics"),
            CommonCreationStepBuilder.GetTalentByName("Hatred", "Mutants"),
            CommonCreationStepBuilder.GetTalentByName("Hatred", "Psykers"),
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Low Gothic plus two Common Lore entries, with each call yielding a separate skill.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Ecclesiarchy");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Imperial Creed");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    /// <summary>
    /// Sets WoundsModifier to 0 explicitly, so this origin makes no wounds change.
    /// </summary>
    protected override void BuildWoundsModifier()
        => _stepToBuild.WoundsModifier = 0;

    /// <summary>
    /// Three rules, each ended by a newline except the last, so the text splits into three lines.
    /// </summary>
    protected override string GetOriginBonus()
        => "Fluency: Shrine-worlders are capable of engaging in any verbal communication or reading of High Gothic that does not require a Skill Test.\n" +
           "Virtuous Ignorance: Shrine world characters suffer a –10 penalty on all Forbidden Lore Tests.\n" +
           "Armour of Faith: Once per session, when a shrine world character gains any number of Corruption Points, the character may spend a Fate Point to instead gain no Corruption Points from that source.";
}
