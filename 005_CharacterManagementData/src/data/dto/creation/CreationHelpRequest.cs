using CharacterData.data.enums;

namespace CharacterManagementData.data.dto.creation;

/// <summary>
/// Asks which combinations of steps of a creation type give all of <see cref="DataToMatch"/>
/// (e.g. aptitudes), keeping the steps already chosen.
/// </summary>
public sealed class CreationHelpRequest<TDataType>(
    CreationTypeFullBaseData creationType,
    IReadOnlyCollection<TDataType> dataToMatch,
    IReadOnlyDictionary<CreationStage, IReadOnlyCollection<string>> alreadyChosenSteps)
{
    public CreationTypeFullBaseData CreationType { get; } = creationType;

    public IReadOnlyCollection<TDataType> DataToMatch { get; } = dataToMatch;

    public IReadOnlyDictionary<CreationStage, IReadOnlyCollection<string>> AlreadyChosenSteps { get; } = alreadyChosenSteps;
}
