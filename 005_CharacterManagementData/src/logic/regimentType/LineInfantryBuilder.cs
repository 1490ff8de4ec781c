/*
 * Builds the line infantry regiment type for RegimentTypeBuilderBase: Fellowship -3 and Willpower
 * +3, with the Command skill and one talent forced. Skill and talent choice hooks both return
 * null.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.regimentType;

public class LineInfantryBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName() => "Line Infantry";

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.FellowShip, -3);
        yield return new CharacteristicModifierData(CharacteristicType.Willpower, 3);
    }
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    /// <summary>
    /// Sealed while the class is not, so a subclass keeps the null talent choice set.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Command);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Rapid Reload");
    }
}
