/*
 * Describes the Penitent origin. It offers a choice among Fellowship, Willpower and Toughness
 * modifiers and a choice among three talents, and it forces four skills. It sets a wounds modifier
 * of 2 and supplies two bonus rules as text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin;

/// <summary>
/// Unlike the sealed origin builders, this class is declared without sealed, so it can itself be
/// subclassed.
/// </summary>
public class PenitentBuilder : OriginBuilderBase
{
    protected override string GetStepName()
        => "Penitent";

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        yield return new[]
        {
            GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, true),
            GetCharacteristicModifier(CharacteristicType.WILLPOWER, true),
            GetCharacteristicModifier(CharacteristicType.TOUGHNESS, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // All three talents sit in one array, so they form one choice group rather than three.
        yield return new IOneOrMoreTalents[]
        {
            CommonCreationStepBuilder.GetTalentByName("Nerves of Steel"),
            CommonCreationStepBuilder.GetTalentByName("Orthoproxy"),
            CommonCreationStepBuilder.GetTalentByName("Unshakeable Faith")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Common Lore is yielded twice, once per subject string, and each call yields a separate
        // skill entry.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SECRET_TONGUE);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Ecclesiarchy");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Imperial Creed");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    /// <summary>
    /// Sets the inherited step's WoundsModifier to 2, the largest wounds modifier among these
    /// origins.
    /// </summary>
    protected override void BuildWoundsModifier()
        => _stepToBuild.WoundsModifier = 2;

    /// <summary>
    /// The two rules are joined with a newline, so a consumer that displays or splits the bonus
    /// sees them on separate lines.
    /// </summary>
    protected override string GetOriginBonus()
        => "Penitent characters must pass an Ordinary (+10) Willpower Test in order to retreat from combat or otherwise act in the interests of self-preservation.\n" +
           "Untempered Zeal: Penitent characters may re-roll any failed Charm Test to inspire religious fervour or righteous hatred in others.";
}
