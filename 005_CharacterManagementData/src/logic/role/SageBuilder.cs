/*
 * Defines the sage role for RoleBuilderBase as fixed data: five forced aptitudes, one talent
 * choice group of two entries, a Fate point bonus text and a list of keyword tags. There are no
 * aptitude choices, so that hook returns null. The iterator methods produce their values only when
 * enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.role;

public sealed class SageBuilder : RoleBuilderBase
{
    protected override string GetStepName() => "Sage";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        => null;

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // Both talents share one array, making a single group of two entries.
        yield return
        [
            CommonCreationStepBuilder.GetTalentByName("Ambidextrous"),
            CommonCreationStepBuilder.GetTalentByName("Clues from the Crowds")
        ];
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        // Five aptitudes are yielded in this order; AptitudeType.Intelligence matches the
        // Intelligence bonus the bonus text relies on.
        yield return new AptitudeBaseData(AptitudeType.Intelligence);
        yield return new AptitudeBaseData(AptitudeType.Knowledge);
        yield return new AptitudeBaseData(AptitudeType.Academic);
        yield return new AptitudeBaseData(AptitudeType.Social);
        yield return new AptitudeBaseData(AptitudeType.Tech);
    }

    /// <summary>
    /// Declared as string? unlike the Seeker and Warrior overrides, yet this body always returns
    /// the text and never null.
    /// </summary>
    protected override string? GetBonus()
        => "In addition to the normal uses of Fate points, a Sage character may spend a Fate point to automatically succeed at a Logic or any Lore skill test with a number of degrees of success equal to his Intelligence bonus.";

    protected override IEnumerable<string>? BuildTags()
    {
        // All tags are lowercase single words; near-duplicates such as "tech" and "technology" are
        // kept as separate entries.
        yield return "scholar";
        yield return "lore";
        yield return "knowledge";
        yield return "tech";
        yield return "technology";
        yield return "scientist";
        yield return "science";
    }
}
