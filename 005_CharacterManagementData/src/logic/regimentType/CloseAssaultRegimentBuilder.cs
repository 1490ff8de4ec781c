/*
 * Builds the close assault regiment type: Fellowship -3 and Weapon Skill +3, one forced talent,
 * and a single skill choice group in place of any forced skill. The overrides only yield data; how
 * the choice group is presented and resolved is left to RegimentTypeBuilderBase and its callers.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.regimentType;
public sealed class CloseAssaultRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName() => "Close Assault Regiment";

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.FellowShip, -3);
        yield return new CharacteristicModifierData(CharacteristicType.WeaponSkill, 3);
    }
    
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // Both skills sit in one array, so they form one group of two entries rather than two
        // groups of one.
        yield return [
            CommonCreationStepBuilder.GetSkillByType(SkillType.Dodge), 
            CommonCreationStepBuilder.GetSkillByType(SkillType.Shadow)];
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // With no yield in this body, the method returns an actual null, not an empty iterator,
        // which the nullable return type permits.
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Lightning Reflexes");
    }
}
