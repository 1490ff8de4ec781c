namespace CharacterManagementData.data.dto.creation;

/// <summary>
/// This DTO contains the base data for configuring a type of creation.
/// </summary>
public class CreationTypeBaseData
{
    public CreationTypeBaseData() { }
    public required string Name { get; init; }
    public required string Label { get; init; }
    public required int StartingXp { get; init; }
    /// <summary>
    /// Get-only, so only the bool constructor sets it; the parameterless one leaves it false.
    /// </summary>
    public virtual bool UseInfluence { get; }
    public CreationTypeBaseData(bool useInfluence) => UseInfluence = useInfluence;
}
