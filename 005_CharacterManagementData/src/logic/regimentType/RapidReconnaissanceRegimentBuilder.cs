/*
 * Defines the rapid reconnaissance regiment type: Strength -3 and Toughness +3, two forced skills,
 * and a talent choice group instead of any forced talent. It is the only regiment builder here
 * whose BuildChoiceTalents is not sealed, since it yields data; the class itself is sealed, so
 * nothing overrides it further.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.regimentType;
public sealed class RapidReconnaissanceRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName() => "Rapid Reconnaissance Regiment";

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.Strength, -3);
        yield return new CharacteristicModifierData(CharacteristicType.Toughness, 3);
    }
    
    
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
     => null;

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // The two talents are one array, so they make up a single choice group of two entries.
        yield return [
            CommonCreationStepBuilder.GetTalentByName("Combat Sense"),
            CommonCreationStepBuilder.GetTalentByName("Accelerated Repairs")];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Operate_Surface_Vehicles);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Survival);
    }

    /// <summary>
    /// Returns null directly, so no forced talents come from this type; its talents come only
    /// through the choice group above.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
     => null;
}
