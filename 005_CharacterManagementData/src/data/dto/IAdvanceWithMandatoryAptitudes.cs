using CharacterData.data.dto.aptitude;

namespace CharacterManagementData.data.dto;

/// <summary>
/// An advance (skill, characteristic) whose XP cost depends on two aptitudes.
/// </summary>
public interface IAdvanceWithMandatoryAptitudes
{
    StandaloneAptitude FirstAptitude { get; }

    StandaloneAptitude SecondAptitude { get; }
}
