/*
 * A trait source that builds ExtendedCharacterTrait objects from standalone traits.
 */
using CharacterData.data.dto.trait;
using CharacterData.io.database;
using GenericServices;

namespace CharacterManagementData.io.database.trait;

public sealed class ExtendedTraitDatabaseSource : TraitDatabaseSource<ExtendedCharacterTrait>
{
    public ExtendedTraitDatabaseSource(IReadOnlyCrudServicesAsync databaseService) : base(databaseService)
    {
    }

    /// <summary>
    /// Passes the optional count and characteristic id straight to the new trait.
    /// </summary>
    protected override ExtendedCharacterTrait GetCharacterTrait(StandaloneTrait originalTrait, int? howMany = null, long? characteristicId = null) =>
        new(originalTrait, howMany, characteristicId);
}
