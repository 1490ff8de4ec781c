/*
 * Defines the "Dark Secret" trial step, which grants no skills or talents: every skill and talent
 * hook returns null. Its effects are a characteristic bonus chosen from one group and 1d10
 * Insanity Points through the creation points data. The secret itself exists only as description
 * text for the GM to settle.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.trials;

internal class DarkSecretBuilder : TrialsBuilderBase
{
    protected override string GetStepName() => "Dark Secret";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain 1d10 Insanity Points and +5 to a characteristic of your choice. You also have some dark secret - discuss it with GM.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    /// <summary>
    /// A single yielded array lists nine options, each +5 to a different characteristic, matching
    /// the description's "+5 to a characteristic of your choice".
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData[]
        {
            new(CharacteristicType.WEAPON_SKILL, 5),
            new(CharacteristicType.BALLISTIC_SKILL, 5),
            new(CharacteristicType.STRENGTH, 5),
            new(CharacteristicType.TOUGHNESS, 5),
            new(CharacteristicType.AGILITY, 5),
            new(CharacteristicType.INTELLIGENCE, 5),
            new(CharacteristicType.PERCEPTION, 5),
            new(CharacteristicType.WILLPOWER, 5),
            new(CharacteristicType.FELLOWSHIP, 5)
        };
    }

    protected sealed override CreationPointsData BuildCreationPointsData()
    {
        // INSANITY with RollType.D10 matches the 1d10 Insanity Points in the text; no field here
        // records the secret itself.
        return new CreationPointsData(PointsChoiceType.INSANITY, 0, RollType.D10);
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Three tags only; "desperate" is shared with the Calamity step and "doomed" echoes the
        // Doomed step's theme.
        yield return "covert";
        yield return "desperate";
        yield return "doomed";
    }
}
