/*
 * Fixes almost every creation hook of CommonCreationStepBuilder for officer temperament steps by
 * sealing it to an empty or neutral result. A concrete officer builder therefore supplies only
 * GetStepName, BuildForcedSkills and BuildForcedTalents. The sealed overrides stop subclasses from
 * adding a wounds roll, choices, aptitudes, traits, characteristic modifiers, creation points, a
 * mutation roll, XP costs or tags.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.officer;

/*
 * Main difference in Others steps is the lack of most of the base logic for origins and homeworld.
 * That customization happens at the full character building stage instead  
 */
public abstract class OfficerBuilderBase: CommonCreationStepBuilder
{
    /// <summary>
    /// Sealed and empty, so no extra per-step setup runs for any officer builder.
    /// </summary>
    protected sealed override void BuildCustomStepParts() { }

    protected sealed override bool BuildProvidesWoundsRoll()
        => false;

    /// <summary>
    /// Unlike its neighbours, this override is not sealed, so a subclass may still supply fate
    /// thresholds. The Bilious through Melancholic builders all leave it null.
    /// </summary>
    protected override IEnumerable<int>? BuildFateThresholds()
        => null;

    protected sealed override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
        => null;

    protected sealed override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
        => null;

    protected sealed override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
        => null;

    protected sealed override IEnumerable<SkillBaseData>? BuildSpecialitySkills()
        => null;

    protected sealed override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    protected sealed override IEnumerable<TraitBaseData>? BuildForcedTraits()
        => null;

    protected sealed override IEnumerable<TraitBaseData[]>? BuildChoiceTraits()
        => null;

    protected sealed override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers()
        => null;

    protected sealed override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers()
        => null;

    /// <summary>
    /// Returns CreationPointsData.Empty instead of null, so consumers of the step get a points
    /// value rather than a missing one.
    /// </summary>
    protected sealed override CreationPointsData? BuildCreationPointsData()
        => CreationPointsData.Empty;

    protected sealed override RollType BuildMutationRollType()
        => RollType.NONE;

    protected sealed override int[]? BuildXpCosts()
        => null;

    /// <summary>
    /// Returns an empty array rather than null, so the step always carries a tag sequence that can
    /// be enumerated.
    /// </summary>
    protected sealed override IEnumerable<string> BuildTags()
        => Array.Empty<string>();
}
