/*
 * Gives read-only access to character reference data through one shared read-only CRUD service
 * handle. The constructor builds the aptitude, characteristic, skill and trait sources over that
 * handle once, and they are reused for the provider's lifetime. The talent source is created anew
 * on every request, and powers and talents-by-set are queried straight from the handle. Each query
 * result is materialized into a list before it is returned.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using CharacterData.data.entities.talent;
using CharacterData.io;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.io.aptitude;
using CharacterManagementData.io.characteristic;
using CharacterManagementData.io.database.aptitude;
using CharacterManagementData.io.database.characteristic;
using CharacterManagementData.io.database.skill;
using CharacterManagementData.io.database.trait;
using CharacterManagementData.io.skill;
using GenericServices;
using Microsoft.EntityFrameworkCore;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.io.database;

public sealed class StaticCharacterRelatedDataProvider : IStaticCharacterRelatedDataProvider
{
    private readonly IReadOnlyCrudServicesAsync _databaseHandle;

    public StaticCharacterRelatedDataProvider(IReadOnlyCrudServicesAsync databaseHandle)
    {
        _databaseHandle = databaseHandle;

        AptitudeSource = new ExtendedAptitudeDatabaseSource(_databaseHandle);
        CharacteristicSource = new CharacteristicDatabaseSource(_databaseHandle);
        SkillSource = new SkillDatabaseSource<StandaloneSkill>(_databaseHandle);

        TraitSource = new ExtendedTraitDatabaseSource(_databaseHandle);
    }

    public ICharacterAptitudeSource<ExtendedCharacterAptitude> AptitudeSource { get; }
    public ICharacteristicSource CharacteristicSource { get; }
    public ISkillSource<StandaloneSkill> SkillSource { get; }

    public ICharacterTraitSource<ExtendedCharacterTrait> TraitSource { get; }

    /// <summary>
    /// Each call returns a separate instance built without a character. Callers fill it later
    /// through UpdateVisibleTalents, so instances never share visible-talent state.
    /// </summary>
    public IUpdateableCharacterTalentSource GetEmptyTalentSource()
        => new UpdateableDatabaseTalentSource(_databaseHandle);

    public async Task<IReadOnlyCollection<StandalonePower>> GetAllPowersAsync()
    {
        // No-tracking reads return snapshots that the context will not watch for changes.
        var result = await _databaseHandle
            .ReadManyNoTracked<StandalonePower>()
            .ToListAsync();

        return result;
    }

    public async Task<IReadOnlyCollection<StandaloneTalent>> GetTalentsFromSetAsync(string setName)
    {
        // The query is projected from TalentEntity rows to StandaloneTalent DTOs. A talent is kept
        // when at least one of its sets has the given name. Because the talent query itself is
        // filtered, a talent that sits in two matching sets still appears once. An unknown set
        // name yields an empty collection.
        var result = await _databaseHandle.ProjectFromEntityToDto<TalentEntity, StandaloneTalent>(talentQuery =>
                talentQuery.Where(t => t.Sets.Any(s => s.name == setName)))
            .ToListAsync();

        return result;
    }
}
