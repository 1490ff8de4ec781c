/*
 * Holds the full configuration of a creation type: the inherited name, label and starting XP, plus
 * characteristic-generation settings, possible talent sets and a list of creation stages, with
 * influence use read from the characteristic-generation settings.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.characteristic;
using CharacterData.logic.talentSet;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace CharacterManagementData.data.dto.creation;

/// <summary>
/// This DTO contains all configuration about a type of creation.
/// </summary>
public sealed class CreationTypeFullBaseData : CreationTypeBaseData
{
    public CreationTypeFullBaseData(CharacteristicGenerationData characteristicGenerationData) =>
        CharacteristicGenerationData = characteristicGenerationData;

    public required string RandomCharacteristicLabel { get; init; }
    public required string ExternalCharacteristicLabel { get; init; }
    public CharacteristicGenerationData CharacteristicGenerationData { get; }
    /// <summary>
    /// Overrides the base getter so the value always comes from CharacteristicGenerationData; the
    /// base constructor that stores useInfluence is not called by this class.
    /// </summary>
    public override bool UseInfluence => CharacteristicGenerationData.UseInfluence;
    public required IReadOnlyList<TalentSet> PossibleTalentSets { get; init;  }
    public required ImmutableList<CreationStage> Stages { get; init; }
    public override string ToString() => Name;
}
