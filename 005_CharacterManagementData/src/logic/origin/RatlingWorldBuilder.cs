/*
 * Describes the Ratling World origin. It sends a choices request for the psyker and tech training
 * stage listing seven step names, and it combines a characteristic choice group with five fixed
 * modifiers. It offers a skill choice, forces three skills, four talents and one trait, and lowers
 * wounds by 3.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin;

public sealed class RatlingWorldBuilder : OriginBuilderBase
{
    protected override string GetStepName()
        => "Ratling World";


    /// <summary>
    /// A public override of the base hook. The request pairs CreationStage.PSYKER_AND_TECH_TRAINING
    /// with seven step names, built with a collection expression.
    /// </summary>
    public override StandardAvailableStepChoicesRequest BuildOtherStepChoicesRestriction()
        => new (CreationStage.PSYKER_AND_TECH_TRAINING, [
            "Tech-Priest Enginseer",
            "Commissar",
            "Ministorum Priest",
            "Ogryn",
            "Ratling",
            "Sanctioned Psyker",
            "Storm Trooper"
        ]);

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        yield return new[]
        {
            GetCharacteristicModifier(CharacteristicType.PERCEPTION, true),
            GetCharacteristicModifier(CharacteristicType.FELLOWSHIP, true),
            GetCharacteristicModifier(CharacteristicType.AGILITY, true)
        };
    }
    
    /// <summary>
    /// These fixed modifiers come in addition to the choice group above. Summed, they give 10 + 5 +
    /// 5 − 5 − 10 = +5 across the five characteristics.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.PERCEPTION, 10);
        yield return new CharacteristicModifierData(CharacteristicType.FELLOWSHIP, 5);
        yield return new CharacteristicModifierData(CharacteristicType.AGILITY, 5);
        yield return new CharacteristicModifierData(CharacteristicType.STRENGTH, -5);
        yield return new CharacteristicModifierData(CharacteristicType.TOUGHNESS, -10);
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // A single pair, so the skill choice is between Awareness and Stealth.
        yield return new[]
        {
            CommonCreationStepBuilder.GetSkillByType(SkillType.AWARENESS),
            CommonCreationStepBuilder.GetSkillByType(SkillType.STEALTH)
        };
    }

    /// <summary>
    /// Sealed and null, so this origin has no talent choice.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
        => null;

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.INTIMIDATE);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.TRADE, "Cook");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // Heightened Senses is yielded three times, with Sight, Smell and Taste, giving three
        // distinct talent entries after Deadeye Shot.
        yield return CommonCreationStepBuilder.GetTalentByName("Deadeye Shot");
        yield return CommonCreationStepBuilder.GetTalentByName("Heightened Senses", "Sight");
        yield return CommonCreationStepBuilder.GetTalentByName("Heightened Senses", "Smell");
        yield return CommonCreationStepBuilder.GetTalentByName("Heightened Senses", "Taste");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    protected override IEnumerable<TraitBaseData>? BuildForcedTraits()
    {
        // The trait is constructed directly rather than through a lookup, with 3 and null passed
        // through as given.
        yield return new TraitBaseData(TraitType.OPEN_MINDED, 3, null);
    }

    /// <summary>
    /// A negative value, so the inherited step's wounds are lowered by 3.
    /// </summary>
    protected override void BuildWoundsModifier()
        => _stepToBuild.WoundsModifier = -3;

    protected override string GetOriginBonus()
        => "None";
}
