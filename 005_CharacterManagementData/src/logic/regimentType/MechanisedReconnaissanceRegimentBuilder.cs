/*
 * Supplies the mechanised reconnaissance regiment type: Strength -3 and Perception +3, the Cool
 * skill and one named talent are forced, and both choice hooks return null. All lists are built
 * lazily by iterators.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.regimentType;

public class MechanisedReconnaissanceRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName() => "Mechanised Reconnaissance Regiment";

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.Strength, -3);
        // With the -3 on Strength above, the characteristic changes sum to 0.
        yield return new CharacteristicModifierData(CharacteristicType.Perception, 3);
    }
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Cool);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Lightning Reflexes");
    }
}
