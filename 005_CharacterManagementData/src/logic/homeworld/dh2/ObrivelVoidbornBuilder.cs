/*
 * Obrivel variant of the Voidborn homeworld, written as HomeworldBuilderBase overrides. It shares
 * characteristics, the Intelligence aptitude, the Strong Minded talent, bonus text, wounds, fate,
 * threshold and tags with VoidbornBuilder. It differs by calling GetCharacteristicModifier rather
 * than the label-without-number variant, and by adding a Low Gothic Linguistics skill.
 * StandardDh2HomeworldsFactory does not reference it.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class ObrivelVoidbornBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Voidborn";

    /// <summary>
    /// Intelligence and Willpower are passed true and Strength false.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifier(CharacteristicType.Intelligence, true);
        yield return GetCharacteristicModifier(CharacteristicType.Willpower, true);
        yield return GetCharacteristicModifier(CharacteristicType.Strength, false);
    }

    /// <summary>
    /// Always returns null and is sealed, so no subclass can offer choice talents.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Intelligence);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.Linguistics, "Low Gothic");
    }

    /// <summary>
    /// Looks up the talent by name through CommonCreationStepBuilder. This is the one talent the
    /// bonus text promises. The zero-gravity bonus has no code counterpart.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentByName("Strong Minded");
    }

    protected override string GetHomeworldBonus()
    {
        return "A voidborn character starts with the Strong Minded talent, and gains a + 30 bonus to tests " +
               "for moving in a zero gravity environment.";
    }

    /// <summary>
    /// Seven wounds and three fate with a threshold of 5. Five is the lowest threshold among these
    /// builders.
    /// </summary>
    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 7;
    }

    protected override void BuildBasicFate()
    {
        _stepToBuild.FateModifier = 3;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        yield return 5;
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Seven tags, the same list as VoidbornBuilder.
        yield return "starship";
        yield return "spaceship";
        yield return "vessel";
        yield return "orbital station";
        yield return "space station";
        yield return "warp";
        yield return "space";
    }
}
