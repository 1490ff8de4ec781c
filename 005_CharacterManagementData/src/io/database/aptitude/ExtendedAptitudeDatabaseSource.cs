/*
 * Aptitude source that wraps each StandaloneAptitude in a new ExtendedCharacterAptitude,
 * inheriting lookups and caching from AptitudeDatabaseSource.
 */
using CharacterData.data.dto.aptitude;
using GenericServices;

namespace CharacterManagementData.io.database.aptitude;

public sealed class ExtendedAptitudeDatabaseSource : AptitudeDatabaseSource<ExtendedCharacterAptitude>
{
    public ExtendedAptitudeDatabaseSource(IReadOnlyCrudServicesAsync databaseService) : base(databaseService) { }
    protected override ExtendedCharacterAptitude GetCharacterAptitude(StandaloneAptitude original) =>
        new(original);
}
