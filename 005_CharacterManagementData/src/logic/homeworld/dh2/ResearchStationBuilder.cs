/*
 * Provides the standard Research Station step that StandardDh2HomeworldsFactory lists, by
 * overriding the HomeworldBuilderBase hooks. It returns label-without-number characteristic
 * modifiers, the Knowledge aptitude, a Lore bonus text, wounds, fate, a threshold and tags. It
 * returns null for skills, talents and choice talents. ObrivelResearchStationBuilder differs from
 * it only in the characteristic label variant and an extra Linguistics skill.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.homeworld.dh2;

internal class ResearchStationBuilder : HomeworldBuilderBase
{
    protected override string GetStepName() => "Research Station";

    /// <summary>
    /// Intelligence and Perception are passed true and Fellowship false. Each enumeration creates
    /// new modifier objects.
    /// </summary>
    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Intelligence, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Perception, true);
        yield return GetCharacteristicModifierWithoutNumberInLabel(CharacteristicType.Fellowship, false);
    }

    /// <summary>
    /// Sealed null override, so no choice talents are offered by this class or any subclass.
    /// </summary>
    protected sealed override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null!;
    }

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.Knowledge);
    }

    /// <summary>
    /// Returns null for forced skills, so this homeworld grants no starting skills.
    /// </summary>
    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null!;
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
    {
        return null!;
    }

    protected override string GetHomeworldBonus()
    {
        // The Lore rank rule exists only as text here and is not enforced by this builder.
        return
            "Whenever a research station character reaches Rank 2 in a Scholastic Lore skill, he also gains Rank 1 in one "
            + "related or identical Forbidden Lore skill specialisation of his choice. The GM is the final arbiter of "
            + "whether the two specialisations are related.";
    }

    /// <summary>
    /// Eight wounds, three fate and a threshold of 8.
    /// </summary>
    protected override void BuildWoundsModifier()
    {
        _stepToBuild.WoundsModifier = 8;
    }

    protected override void BuildBasicFate()
    {
        _stepToBuild.FateModifier = 3;
    }

    protected override IEnumerable<int> BuildFateThresholds()
    {
        yield return 8;
    }

    protected override IEnumerable<string> BuildTags()
    {
        // "medicine" is yielded at both the sixth and ninth positions, the same list as the
        // Obrivel variant.
        yield return "scholar";
        yield return "lore";
        yield return "knowledge";
        yield return "experiments";
        yield return "scientist";
        yield return "medicine";
        yield return "science";
        yield return "archivist";
        yield return "medicine";
    }
}
