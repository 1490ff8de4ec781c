/*
 * Collects everything one creation stage gives the character from the player's choices: steps,
 * aptitudes, talents, skills, traits, modifiers, disorders, mutations, malignancies, points and XP
 * cost. Every sequence argument is copied into a list once at construction, so later changes to
 * the source sequences do not reach it. Empty entries are filtered out of the alternative
 * modifiers, and the bonus is derived from the steps each time it is read.
 */
using CharacterData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.data.dto.creation;

/// <summary>
/// What the player chose at one creation stage: the steps taken and everything they give the character.
/// </summary>
public sealed class ChosenCreationStageOutput(
    string label,
    IEnumerable<CreationStepBaseData> steps,
    IEnumerable<AptitudeBaseData> aptitudes,
    IEnumerable<IOneOrMoreTalents> talents,
    IEnumerable<SkillBaseData> skills,
    IEnumerable<TraitBaseData> traits,
    IEnumerable<CharacteristicModifierData> characteristicModifiers,
    IEnumerable<Disorder> disorders,
    IEnumerable<long> mutationIds,
    IEnumerable<long> malignancyIds,
    IEnumerable<AlternativeCharacteristicModifier<TalentBaseData>> alternativeCharacteristicModifiersForTalents,
    IEnumerable<AlternativeCharacteristicModifier<SkillBaseData>> alternativeCharacteristicModifiersForSkills,
    int corruptionPoints,
    int insanityPoints,
    int xpCost,
    int fateModifier,
    int woundsModifier,
    StandardAvailableStepChoicesRequest? restrictOtherStepChoicesData) : IChosenCreationStageOutput
{
    public string Label { get; } = label;

    public IReadOnlyCollection<CreationStepBaseData> Steps { get; } = steps.ToList();

    public IReadOnlyCollection<AptitudeBaseData> Aptitudes { get; } = aptitudes.ToList();

    public IReadOnlyCollection<IOneOrMoreTalents> Talents { get; } = talents.ToList();

    public IReadOnlyCollection<SkillBaseData> Skills { get; } = skills.ToList();

    public IReadOnlyCollection<TraitBaseData> Traits { get; } = traits.ToList();

    public IReadOnlyList<CharacteristicModifierData> CharacteristicModifiers { get; } = characteristicModifiers.ToList();

    public IReadOnlyCollection<Disorder> Disorders { get; } = disorders.ToList();

    public IReadOnlyCollection<long> MutationIds { get; } = mutationIds.ToList();

    public IReadOnlyCollection<long> MalignancyIds { get; } = malignancyIds.ToList();

    /// <summary>
    /// Drops modifiers that report IsEmpty, so consumers see only real alternatives.
    /// </summary>
    public IReadOnlyCollection<AlternativeCharacteristicModifier<TalentBaseData>> AlternativeCharacteristicModifiersForTalents { get; }
        = alternativeCharacteristicModifiersForTalents.Where(m => !m.IsEmpty).ToList();

    public IReadOnlyCollection<AlternativeCharacteristicModifier<SkillBaseData>> AlternativeCharacteristicModifiersForSkills { get; }
        = alternativeCharacteristicModifiersForSkills.Where(m => !m.IsEmpty).ToList();

    /// <summary>
    /// Returns the first non-empty bonus in step order, or null when no step has one. For example,
    /// steps with bonuses null, "" and "X" give "X".
    /// </summary>
    public string? ChosenBonus => Steps.Select(s => s.Bonus).FirstOrDefault(b => !string.IsNullOrEmpty(b));

    public int CorruptionPoints { get; } = corruptionPoints;

    public int InsanityPoints { get; } = insanityPoints;

    public int XpCost { get; } = xpCost;

    public int FateModifier { get; } = fateModifier;

    public int WoundsModifier { get; } = woundsModifier;

    /// <summary>
    /// The null-forgiving operator only silences the compiler; a null argument is stored and
    /// returned as null.
    /// </summary>
    public StandardAvailableStepChoicesRequest RestrictOtherStepChoicesData { get; } = restrictOtherStepChoicesData!;
}
