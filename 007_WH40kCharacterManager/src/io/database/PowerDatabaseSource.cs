/*
 * A power source over a read-only CRUD service for a character's active power sets. The base class
 * does the querying, and this subclass only decides how each StandalonePower becomes an
 * ExtendedCharacterPower.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.io.database.power;
using GenericServices;
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.io.database;

public class PowerDatabaseSource : PowerDatabaseSource<StandalonePower, ExtendedCharacterPower>
{
    public PowerDatabaseSource(IReadOnlyCrudServicesAsync databaseService, ICharacterWithAllActivePowerSets character) : base(databaseService, character)
    {
    }

    /// <summary>
    /// Each power loaded by the base class is wrapped as-is, with no further data.
    /// </summary>
    protected override ExtendedCharacterPower GetCharacterPower(StandalonePower originalPower) => new ExtendedCharacterPower(originalPower);
}
