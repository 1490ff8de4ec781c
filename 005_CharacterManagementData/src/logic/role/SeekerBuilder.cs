/*
 * Defines the seeker role for RoleBuilderBase: five forced aptitudes, a single two-entry talent
 * choice group, a Fate point bonus text and lowercase keyword tags. The aptitude choice hook
 * returns null, so every aptitude is fixed.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;


namespace CharacterManagementData.logic.role;

public sealed class SeekerBuilder : RoleBuilderBase
{
    protected override string GetStepName() => "Seeker";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
      => null;

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // One array holding both talents, so they form a single choice group rather than two.
        yield return
        [
            CommonCreationStepBuilder.GetTalentByName("Keen Intuition"),
            CommonCreationStepBuilder.GetTalentByName("Disarm")
        ];
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        // The Perception aptitude comes first; the bonus text below scales with the Perception
        // bonus.
        yield return new AptitudeBaseData(AptitudeType.Perception);
        yield return new AptitudeBaseData(AptitudeType.Intelligence);
        yield return new AptitudeBaseData(AptitudeType.Academic);
        yield return new AptitudeBaseData(AptitudeType.Security);
        yield return new AptitudeBaseData(AptitudeType.Social);
    }

    /// <summary>
    /// Declared non-nullable here, so this override always supplies bonus text.
    /// </summary>
    protected override string GetBonus()
        => "In addition to the normal uses of Fate points, a Seeker character may spend a Fate point to automatically succeed at an Awareness or Inquiry skill test with a number of degrees of success equal to his Perception bonus.";

    protected override IEnumerable<string>? BuildTags()
    {
        // Five lowercase tags, yielded one by one and built afresh on every enumeration.
        yield return "investigation";
        yield return "detective";
        yield return "prosecutor";
        yield return "investigator";
        yield return "inspector";
    }
}
