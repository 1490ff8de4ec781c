/*
 * Describes the armoured regiment type as fixed data returned through RegimentTypeBuilderBase
 * overrides: a Weapon Skill to Fellowship swap, one vehicle skill and one named talent, with both
 * choice hooks returning null. The yield-based methods are iterators, so CommonCreationStepBuilder
 * is only consulted when a caller enumerates them, and again on each re-enumeration.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.regimentType;

public sealed class ArmouredRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName() => "Armoured Regiment";

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.WeaponSkill, -3);
        // Together with the -3 above, this swap leaves the total of all characteristic changes at
        // 0.
        yield return new CharacteristicModifierData(CharacteristicType.FellowShip, 3);
    }
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Operate_Surface_Vehicles);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Technical Knock");
    }
}
