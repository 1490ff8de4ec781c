/*
 * Concrete power source that wraps each visible StandalonePower in an ExtendedCharacterPower;
 * visibility and lookups come from PowerDatabaseSource.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.power;
using CharacterData.data.entities.power;
using GenericServices;
using ExtendedCharacterPower = CharacterData.data.dto.power.ExtendedCharacterPower;

namespace CharacterManagementData.io.database.power;

public sealed class PowerCreationDatabaseSource : PowerDatabaseSource<StandalonePower, ExtendedCharacterPower>
{
    public PowerCreationDatabaseSource(IReadOnlyCrudServicesAsync databaseService,
        ICharacterWithAllActivePowerSets character) : base(databaseService, character)
    {
    }

    protected override ExtendedCharacterPower GetCharacterPower(StandalonePower originalPower) =>
        new(originalPower);
}
