/*
 * Describes the Mutant background step: its name, aptitude, skill, talent and trait choices,
 * forced skills, bonus text and tags. Each Build method here is an iterator, so its items are
 * created anew, with fresh GetSkillByType and GetTalentByName lookups, every time its result is
 * enumerated.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.background;

internal sealed class MutantBuilder : BackgroundBuilderBase
{
    protected override string GetStepName() => "Mutant";

    /// <summary>
    /// One choice row: either Fieldcraft or Offence.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return [new(AptitudeType.FIELDCRAFT), new(AptitudeType.OFFENCE)];
    }

    /// <summary>
    /// Two separate choice rows, each picking one skill of a pair.
    /// </summary>
    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        yield return [GetSkillByType(SkillType.ACROBATICS), GetSkillByType(SkillType.ATHLETICS)];
        yield return [GetSkillByType(SkillType.DECEIVE), GetSkillByType(SkillType.INTIMIDATE)];
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.AWARENESS);
        // Forbidden Lore is given with its speciality fixed to Mutants.
        yield return GetSkillByType(SkillType.FORBIDDEN_LORE, "Mutants");
        yield return GetSkillByType(SkillType.SURVIVAL);
    }

    /// <summary>
    /// Unlike the iterator methods, which never return null, this method and the next return null
    /// instead of a sequence.
    /// </summary>
    protected override IEnumerable<SkillBaseData>? BuildSpecialitySkills() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return [GetTalentByName("Resistance", "Toxins"), GetTalentByName("Sprint")];
    }

    /// <summary>
    /// A single row of nine traits; the four built with a second argument pass 1 for it.
    /// </summary>
    protected override IEnumerable<TraitBaseData[]>? BuildChoiceTraits()
    {
        yield return
        [
            new TraitBaseData(TraitType.AMPHIBIOUS),
            new TraitBaseData(TraitType.DARK_SIGHT),
            new TraitBaseData(TraitType.NATURAL_WEAPONS),
            new TraitBaseData(TraitType.SONAR_SENSE),
            new TraitBaseData(TraitType.STURDY),
            new TraitBaseData(TraitType.TOXIC, 1),
            new TraitBaseData(TraitType.UNNATURAL_AGILITY, 1),
            new TraitBaseData(TraitType.UNNATURAL_STRENGTH, 1),
            new TraitBaseData(TraitType.UNNATURAL_TOUGHNESS, 1)
        ];
    }

    /// <summary>
    /// The bonus is returned as fixed prose; nothing in this class applies its rules.
    /// </summary>
    protected override string GetBonus()
        => "Twisted Flesh: A Mutant character can always choose to fail any test to resist malignancy or mutation. "
           + "Whenever he would gain a malignancy, he may gain a mutation instead.";

    protected override IEnumerable<string> BuildTags()
    {
        yield return "deformed";
        yield return "corrupted";
        yield return "twisted";
        yield return "mutation";
    }
}
