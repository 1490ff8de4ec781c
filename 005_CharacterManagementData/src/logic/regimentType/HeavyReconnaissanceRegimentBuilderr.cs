/*
 * Defines the heavy reconnaissance regiment type: a larger Strength to Toughness swap, two forced
 * skills and two forced talents, and no choices. It is the only type in this group whose modifiers
 * use 6 instead of 3.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.regimentType;

public class HeavyReconnaissanceRegimentBuilderr : RegimentTypeBuilderBase
{
    protected override string GetStepName() => "Heavy Reconnaissance Regiment";

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        // -6 here and +6 on Toughness still net to 0, but each single shift is twice that of the
        // other regiment types.
        yield return new CharacteristicModifierData(CharacteristicType.Strength, -6);
        yield return new CharacteristicModifierData(CharacteristicType.Toughness, 6);
    }
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // Yielded in order, so a consumer sees Operate_Surface_Vehicles before Survival.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Operate_Surface_Vehicles);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Survival);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Push the Limit");
        // Two talents are yielded, one per lookup, each resolved only when this element of the
        // sequence is reached.
        yield return CommonCreationStepBuilder.GetTalentByName("Tank Hunter");
    }
}
