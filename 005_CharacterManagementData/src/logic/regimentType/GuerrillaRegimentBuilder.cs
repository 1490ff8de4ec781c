/*
 * Describes the guerrilla regiment type through RegimentTypeBuilderBase overrides: Agility -3 and
 * Perception +3, the Stealth skill and one named talent are forced, and both choice hooks return
 * null. Each iterator re-runs its lookups whenever it is enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.regimentType;

public class GuerrillaRegimentBuilder : RegimentTypeBuilderBase
{
    protected override string GetStepName() => "Guerrilla Regiment";

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.Agility, -3);
        yield return new CharacteristicModifierData(CharacteristicType.Perception, 3);
    }
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    /// <summary>
    /// Sealed, so even though the class is open to subclassing, this null talent choice set cannot
    /// be overridden further.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Stealth);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Ambush");
    }
}
