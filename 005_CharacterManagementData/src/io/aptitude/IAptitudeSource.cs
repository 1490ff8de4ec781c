/*
 * Aptitude lookup contracts. The general source lists aptitudes and resolves aptitude types. The
 * character-bound source extends it and also returns the character's aptitude for a type, with the
 * DTO type covariant.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.enums;

namespace CharacterManagementData.io.aptitude;

public interface IAptitudeSource
{
	IReadOnlyList<StandaloneAptitude> GetAllAptitudes();
	/// <summary>
	/// Callers pass the aptitude ids to exclude, and the characteristic aptitude types left over
	/// are returned asynchronously.
	/// </summary>
	Task<IReadOnlyList<AptitudeType>> GetAvailableCharacteristicAptitudesAsync(IEnumerable<long> forbiddenAptitudeIds);
	AptitudeType GetAptitudeTypeById(long id);
}

public interface ICharacterAptitudeSource<out CharacterAptitudeDto> : IAptitudeSource
	where CharacterAptitudeDto : ICharacterAptitude
{
	CharacterAptitudeDto GetCharacterAptitudeByType(AptitudeType type);
}
