namespace CharacterManagementData.data.dto;

/// <summary>
/// A characteristic advance: two aptitudes set its XP cost, a third one is used by custom talent sets.
/// </summary>
public interface IAdvanceWithThreeAptitudes : IAdvanceWithMandatoryAptitudes
{
}
