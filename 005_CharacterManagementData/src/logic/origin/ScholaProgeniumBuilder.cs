/*
 * Describes the Schola Progenium origin. It offers a choice between Weapon Skill and Ballistic
 * Skill and a choice of two talents, and it forces a Willpower modifier and five skills. It sets a
 * wounds modifier of 1 and gives the bonus text "None".
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin;

public sealed class ScholaProgeniumBuilder : OriginBuilderBase
{
    protected override string GetStepName()
        => "Schola Progenium";

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        // This group has only two options, unlike the three-way groups in several other origins.
        yield return new[]
        {
            GetCharacteristicModifier(CharacteristicType.WEAPON_SKILL, true),
            GetCharacteristicModifier(CharacteristicType.BALISTIC_SKILL, true)
        };
    }
    
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        // Uses GetCharacteristicModifier with the same true flag as the choice entries, rather
        // than a fixed number as RatlingWorldBuilder does.
        yield return GetCharacteristicModifier(CharacteristicType.WILLPOWER, true);
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        yield return new IOneOrMoreTalents[]
        {
            CommonCreationStepBuilder.GetTalentByName("Air of Authority"),
            CommonCreationStepBuilder.GetTalentByName("Unshakeable Faith")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Speak Language is yielded twice, told apart only by the language argument: Low Gothic
        // and High Gothic. Common Lore likewise appears three times, with different subjects.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "High Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Imperium");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Imperial Guard");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "War");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    /// <summary>
    /// Sets the inherited step's WoundsModifier to 1.
    /// </summary>
    protected override void BuildWoundsModifier()
        => _stepToBuild.WoundsModifier = 1;

    protected override string GetOriginBonus()
        => "None";
}
