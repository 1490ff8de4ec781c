/*
 * Describes the Penal Colony origin for OriginBuilderBase. It has one characteristic choice, one
 * talent choice and two forced skills. It sets a wounds modifier of 1 and gives the origin bonus
 * text "None".
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin;

public sealed class PenalColonyBuilder : OriginBuilderBase
{
    protected override string GetStepName()
        => "Penal Colony";

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        // A single yielded array forms a single choice group, holding the Agility, Strength and
        // Toughness modifiers.
        yield return new[]
        {
            GetCharacteristicModifier(CharacteristicType.AGILITY, true),
            GetCharacteristicModifier(CharacteristicType.STRENGTH, true),
            GetCharacteristicModifier(CharacteristicType.TOUGHNESS, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // A talent choice group of two. Both entries are typed as IOneOrMoreTalents, so each
        // GetTalentByName result fits the array's element type. Only Peer receives the extra true
        // argument.
        yield return new IOneOrMoreTalents[]
        {
            CommonCreationStepBuilder.GetTalentByName("Peer", "Underworld", true),
            CommonCreationStepBuilder.GetTalentByName("Street Fighting")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Low Gothic is passed through the named language argument, while Secret Tongue needs no
        // extra argument.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SECRET_TONGUE);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    /// <summary>
    /// Writes straight onto the inherited _stepToBuild rather than returning a value.
    /// </summary>
    protected override void BuildWoundsModifier()
        => _stepToBuild.WoundsModifier = 1;

    protected override string GetOriginBonus()
        => "None";
}
