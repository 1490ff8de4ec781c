/*
 * Describes the Death World origin by overriding the creation hooks of OriginBuilderBase with
 * fixed data: one group of three characteristic modifiers, one group of three talents,
 * Interrogation as the single forced skill, a wounds modifier of 2 and a two-paragraph bonus text.
 * The hooks for choice skills, forced talents and speciality talents return null. The class is
 * sealed, so these values cannot be changed by subclassing.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.origin;

public sealed class DeathWorldBuilder : OriginBuilderBase
{
    protected override string GetStepName()
    {
        return "Death World";
    }

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData[]
        {
            GetCharacteristicModifier(CharacteristicType.PERCEPTION, true),
            GetCharacteristicModifier(CharacteristicType.TOUGHNESS, true),
            GetCharacteristicModifier(CharacteristicType.WILLPOWER, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // The collection expression is target-typed to an IOneOrMoreTalents array, and only the
        // Resistance lookup passes a second argument to GetTalentByName.
        yield return
        [
            GetTalentByName("Light Sleeper"),
            GetTalentByName("Lightning Reflexes"),
            GetTalentByName("Resistance", "Poisons")
        ];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // Unlike the Agri-World origin, no Low Gothic language skill is yielded here.
        yield return GetSkillByType(SkillType.INTERROGATION);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 2;
    }

    protected override string GetOriginBonus()
    {
        // The two paragraphs are joined with a newline character, so callers receive a single
        // string.
        return "Fluency: Death worlders do not start with the Linguistics (Low Gothic) Skill at creation, however they are still capable of engaging in any verbal communication in Low Gothic that does not require a Skill Test." +
               "\nWary of Outsiders: Death worlders suffer a –10 penalty on all Interaction Skill Tests made in formal surroundings, and similarly impose a –10 penalty on any Interaction Skill Tests made on them by any non-death worlders. These penalties can be waived if the death worlders are dealing with those who have earned their trust.";
    }
}
