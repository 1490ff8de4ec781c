/*
 * Describes the Void Born origin. It offers a choice between Agility and Perception, forces a
 * Willpower modifier and five skills, and has no skill or talent choices. It sets a wounds
 * modifier of −1 and supplies three bonus rules as text.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin;

public sealed class VoidBornBuilder : OriginBuilderBase
{
    protected override string GetStepName()
        => "Void Born";

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        yield return new[]
        {
            GetCharacteristicModifier(CharacteristicType.AGILITY, true),
            GetCharacteristicModifier(CharacteristicType.PERCEPTION, true)
        };
    }
    
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        // Granted regardless of which entry is picked from the Agility and Perception group above.
        yield return GetCharacteristicModifier(CharacteristicType.WILLPOWER, true);
    }
    
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    /// <summary>
    /// Sealed and null, so no talent choice is offered. The class is sealed as well, so nothing can
    /// derive from it.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
        => null;

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Scholastic Lore, Operate and Navigate take no argument while Common Lore takes Tech, so
        // GetSkillByType is called both with and without a subject string.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SCHOLASTIC_LORE);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.OPERATE);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.NAVIGATE);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.COMMON_LORE, "Tech");
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    /// <summary>
    /// A negative modifier: −1 is stored as is on the inherited step, lowering wounds rather than
    /// raising them.
    /// </summary>
    protected override void BuildWoundsModifier()
        => _stepToBuild.WoundsModifier = -1;

    /// <summary>
    /// The bonus text is built by concatenating string literals, with newline characters placed
    /// before the Ill-Omened and Void Accustomed rules.
    /// </summary>
    protected override string GetOriginBonus()
        => "Charmed: Whenever a void born character spends a Fate Point (but not burns a Fate Point), he rolls 1d10." +
           "On a roll of 9 or 10, the Fate Point does not count as being spent, even though the character gains the chosen benefit.\n" +
           "Ill-Omened: Void born characters suffer a –10 penalty to Interaction Tests made to interact with characters who are not also void born.\n" +
           "Void Accustomed: Void born characters do not treat zero gravity as Difficult Terrain. In addition, the Agility Test to stay on - target when making a Charge or Run Action in zero gravity is only Difficult (–10) for void born characters.";
}
