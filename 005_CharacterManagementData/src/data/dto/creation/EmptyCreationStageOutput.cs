/*
 * Supplies one shared result for a creation stage where nothing was chosen. Every collection is
 * empty, Label is an empty string, the numeric properties stay zero, and the two remaining
 * reference properties keep their null default.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;
using CharacterData.data.dto;
using System.Collections.Generic;

namespace CharacterManagementData.data.dto.creation;

public sealed class EmptyCreationStageOutput : IChosenCreationStageOutput
{
    /// <summary>
    /// Private, so the static Instance is the only object of this type and callers can compare
    /// against it by reference.
    /// </summary>
    private EmptyCreationStageOutput() { }

    public IReadOnlyCollection<AptitudeBaseData> Aptitudes { get; } = [];

    public IReadOnlyList<CharacteristicModifierData> CharacteristicModifiers { get; } = [];

    public IReadOnlyCollection<Disorder> Disorders { get; } = [];

    public IReadOnlyCollection<long> MutationIds { get; } = [];

    public IReadOnlyCollection<long> MalignancyIds { get; } = [];

    public string Label { get; } = string.Empty;

    public IReadOnlyCollection<SkillBaseData> Skills { get; } = [];

    public IReadOnlyCollection<CreationStepBaseData> Steps { get; } = [];

    public IReadOnlyCollection<IOneOrMoreTalents> Talents { get; } = [];

    public IReadOnlyCollection<TraitBaseData> Traits { get; } = [];

    public IReadOnlyCollection<AlternativeCharacteristicModifier<TalentBaseData>> AlternativeCharacteristicModifiersForTalents { get; } = [];

    public IReadOnlyCollection<AlternativeCharacteristicModifier<SkillBaseData>> AlternativeCharacteristicModifiersForSkills { get; } = [];

    /// <summary>
    /// Never assigned, so it is always null.
    /// </summary>
    public string? ChosenBonus                                 { get; }

    public int CorruptionPoints                                { get; }

    public int    InsanityPoints                               { get; }

    public int    XpCost                                       { get; }

    public int    FateModifier                                 { get; }

    public int    WoundsModifier                               { get; }

    /// <summary>
    /// Never assigned, so it holds its default, null.
    /// </summary>
    public StandardAvailableStepChoicesRequest RestrictOtherStepChoicesData { get; }

    /// <summary>
    /// Built once when the type is first used, and getter-only, so it cannot be replaced.
    /// </summary>
    public static EmptyCreationStageOutput Instance { get; } = new();
}
