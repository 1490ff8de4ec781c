/*
 * Read-only view of what the choices at one creation stage give a character, so a stage's result
 * can be read without knowing its concrete type.
 */
using CharacterData.data;
using CharacterData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.data.dto.creation;

/// <summary>
/// What the choices made at one creation stage give the character.
/// </summary>
public interface IChosenCreationStageOutput : IElementWithLabel
{
    IReadOnlyCollection<AptitudeBaseData> Aptitudes { get; }

    /// <summary>
    /// The only list member here, so modifiers can be read by index and in order.
    /// </summary>
    IReadOnlyList<CharacteristicModifierData> CharacteristicModifiers { get; }

    IReadOnlyCollection<Disorder> Disorders { get; }

    IReadOnlyCollection<long> MutationIds { get; }

    IReadOnlyCollection<long> MalignancyIds { get; }

    IReadOnlyCollection<SkillBaseData> Skills { get; }

    IReadOnlyCollection<CreationStepBaseData> Steps { get; }

    IReadOnlyCollection<IOneOrMoreTalents> Talents { get; }

    IReadOnlyCollection<TraitBaseData> Traits { get; }

    IReadOnlyCollection<AlternativeCharacteristicModifier<TalentBaseData>> AlternativeCharacteristicModifiersForTalents { get; }

    IReadOnlyCollection<AlternativeCharacteristicModifier<SkillBaseData>> AlternativeCharacteristicModifiersForSkills { get; }

    /// <summary>
    /// Bonus text picked by one of the chosen steps, or null if none was picked.
    /// </summary>
    string? ChosenBonus { get; }

    int CorruptionPoints { get; }

    int InsanityPoints { get; }

    int XpCost { get; }

    int FateModifier { get; }

    int WoundsModifier { get; }

    /// <summary>
    /// Request data that restricts the step choices at other stages.
    /// </summary>
    StandardAvailableStepChoicesRequest RestrictOtherStepChoicesData { get; }
}
