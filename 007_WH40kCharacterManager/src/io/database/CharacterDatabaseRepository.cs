/*
 * Stores and reads characters through a GenericServices CRUD handle and exposes that one
 * implementation through many narrow repository interfaces. Before an update is saved, the stored
 * character is compared with the incoming one by CharacterChangesChecker. Any change set it finds
 * is then written as its own change record, with a version number and a UTC timestamp from the
 * injected clock. Deleting a character removes its change records first, and copying to a new
 * store migrates a fresh database before moving characters and then change records. Management
 * sets combine a loaded character with database-backed mutation, malignancy, power and talent
 * sources.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using CharacterData.data.entities.change;
using CharacterData.io.database;
using CharacterData.logic;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.io.database.characteristic;
using CharacterManagementData.io.database.malignancy;
using CharacterManagementData.io.database.mutation;
using CharacterManagementData.io.database.power;
using CharacterManagementData.io.database.skill;
using CharacterManagementData.io.database.talent;
using CharacterManagementData.io.malignancy;
using CharacterManagementData.io.mutation;
using CharacterManagementData.io.power;
using CharacterManagementData.io.skill;
using CharacterManagementData.io.talent;
using CharacterManagementData.logic;
using CharacterManagementData.logic.character;
using CharacterManagementData.logic.creation;
using GenericServices;
using GenericServices.PublicButHidden;
using Microsoft.EntityFrameworkCore;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.io.createCharacter;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.save;

//this prevents a nonsensical convoluted error while executing migrations
using ICreationStep = CharacterData.data.dto.creationStep.ICreationStep;

namespace WH40kCharacterManager.io.database;

/// <summary>
/// One object serves reading, creation, updating, history, deletion and external synchronization,
/// so every caller shares the same database handle and clock.
/// </summary>
public sealed class CharacterDatabaseRepository :
    ICharacterRepository,
    IReadOnlyCharacterRepository,
    ICharacterCreationDataSource,
    ICharacterBasicDataSource,
    INewCharacterDependentDataSetsSource,
    ICharacterSourceForExternalSynchronization,
    IReadOnlyBasicCharacterManagementSource,
    ICharacterHistoryRepository,
    ICharacterManagementRepository,
    ICurrentCharacterUpdateRepository,
    ICharacterRepositoryForSynchronizationFromExternalSource,
    ICharacterInsertionRepository,
    ICharacterDeletionRepository,
    ICharacterRepositoryForUpdateFromExternalSource,
    ICharacterRepositoryForSynchronizationToExternalSource,
    ICharacterChoiceAndDeletionRepository,
    ICharacterUpdateMigrationManager
{
    /// <summary>
    /// Stamped onto each change set saved by UpdateCharacterAsync.
    /// </summary>
    private const int ChangesSetTypeVersion = 1;

    private readonly ICrudServicesAsync                 _databaseHandle;
    /// <summary>
    /// Read only in CopyCharacterDataToNewStoreAsync, where it is passed on with the null-forgiving
    /// operator.
    /// </summary>
    private readonly IWrappedConfigAndMapper?           _configAndMapper;
    private readonly TimeProvider                       _timeProvider;

    public CharacterDatabaseRepository(ICrudServicesAsync databaseHandle, IWrappedConfigAndMapper configAndMapper, TimeProvider? timeProvider = default)
    {
        _databaseHandle = databaseHandle;
        _configAndMapper = configAndMapper;
        // Without a provider the system clock is used; passing one replaces the clock behind
        // change timestamps.
        _timeProvider = timeProvider ?? TimeProvider.System;
    }

    public Task InsertCharacterAsync<CharacterDto>(CharacterDto character)
        where CharacterDto : class,
        IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude, IReadOnlyCharacterCharacteristic,
            IReadOnlyCharacterSkill, IReadOnlyCharacterTalent, IReadOnlyCharacterTrait, IEliteAdvanceData,
            IReadOnlyCharacterPower, ICharacterMutation, ICharacterMalignancy, IDisorder>,
        ILinkToEntity<CharacterEntity>
    {
        return _databaseHandle.CreateAndSaveAsync(character);
    }

    public Task ActivateCharacterAsync(IReadOnlyCharacterWithNames character,
        CharacterManagementData.data.dto.creation.CreationTypeBaseData creationTypeBaseData)
    {
        CharacterActivator activator = new CharacterActivator(character, creationTypeBaseData);
        // The "AutoMapper" argument makes GenericServices copy the activator's values onto the
        // entity through its mapping, instead of calling an entity method.
        return _databaseHandle.UpdateAndSaveAsync(activator, "AutoMapper");
    }

    public async Task PrepareAndUpdateCharacterAsync(Character character, ICharacterSavePreparationHandler characterSavePreparationHandler, bool isMasterMode)
    {
        // Preparation runs first so that both the change check and the save see the prepared
        // character.
        characterSavePreparationHandler.PrepareCharacterToSave(character);
        await UpdateCharacterAsync(character, isMasterMode);
    }

    public async Task UpdateCharacterAsync<CharacterDto>(CharacterDto character, bool isMasterMode)
        where CharacterDto : class,
        IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude, IReadOnlyCharacterCharacteristic,
            IReadOnlyCharacterSkill, IReadOnlyCharacterTalent, IReadOnlyCharacterTrait, IEliteAdvanceData,
            IReadOnlyCharacterPower, ICharacterMutation, ICharacterMalignancy, IDisorder>,
        ILinkToEntity<CharacterEntity>
    {
        // The stored version must be read before UpdateAndSaveAsync, because afterwards it would
        // already match the new data and no changes would be found.
        CharacterChangeSet? characterChangeSet =
            new CharacterChangesChecker(await ReadChosenCharacterAsync(character.Id)).Check(character);
        await _databaseHandle.UpdateAndSaveAsync(character);

        // A null change set writes no history record, so only the character row is updated.
        if (characterChangeSet is not null)
        {
            characterChangeSet.SetTypeVersion = ChangesSetTypeVersion;
            characterChangeSet.MadeInMasterMode = isMasterMode;

            // The change record is created and saved in a separate call after the character
            // update, keyed by the character id.
            await _databaseHandle.CreateAndSaveAsync(new AddCharacterChangeDto(character.Id,
                _timeProvider.GetUtcNow().UtcDateTime,
                characterChangeSet));
        }
    }

    public async Task DeleteChosenCharacterAsync(long characterId)
    {
        // Only the ids are loaded, without tracking, and each change record is then deleted with
        // its own save. These records point at the character through characterId, so they go
        // before the character row.
        List<long> characterChangesIds = await _databaseHandle.ReadManyNoTracked<CharacterChangeEntity>()
            .Where(c => c.characterId == characterId)
            .Select(c => c.id)
            .ToListAsync();

        foreach (var changeEntityId in characterChangesIds)
        {
            await _databaseHandle.DeleteAndSaveAsync<CharacterChangeEntity>(changeEntityId);
        }

        await _databaseHandle.DeleteAndSaveAsync<CharacterEntity>(characterId);
    }

    public async Task CopyCharacterDataToNewStoreAsync()
    {
        // The list comes from the current store, ordered by name, and is used only for its ids.
        IReadOnlyList<BasicCharacterData> listOfCharacters = await GetAllCharactersAsync();

        using DisposableCrudServicesAsync newDatabaseHandle = new DisposableCrudServicesAsync(new NewCharacterDbContext(), _configAndMapper!);

        // Migration creates or updates the schema in the new database file before any rows are
        // inserted into it.
        await newDatabaseHandle.Context.Database.MigrateAsync();

        foreach (var basicCharacterData in listOfCharacters)
        {
            // The basic list lacks the full data, so each character is reloaded by id from the
            // current store and then inserted into the new one.
            var fullCharacterData = await ReadChosenCharacterAsync(basicCharacterData.Id);
            await newDatabaseHandle.CreateAndSaveAsync(fullCharacterData);
        }

        // Change records are copied only after all characters exist in the new store. ToList reads
        // them all from the old store before inserting starts.
        foreach (var changeData in _databaseHandle.ReadManyNoTracked<AddCharacterChangeDto>().ToList())
        {
            await newDatabaseHandle.CreateAndSaveAsync(changeData);
        }
    }

    public async Task<IReadOnlyList<BasicCharacterData>> GetAllCharactersAsync()
    {
        return await _databaseHandle.ReadManyNoTracked<BasicCharacterData>().OrderBy(data => data.Name).ToListAsync();
    }

    public async Task<CharacterManagementSet?> ReadCharacterManagementSetAsync(long characterId, IStaticCharacterRelatedDataProvider staticDataProvider)
    {
        var character = await ReadChosenCharacterAsync(characterId);
        // Returns null when no character with this id is stored.
        if (character is null) return null;

        // The stored creation type is parsed, and the power and talent sources are built over this
        // handle and the loaded character, so that they can change it.
        return new CharacterManagementSet(character,
            character.CreationType.ParseCreationType(),
            staticDataProvider,
            new MutationDatabaseSource(_databaseHandle, character.MutationSet),
            new MalignancyDatabaseSource(_databaseHandle, character.TalentSet.Name),
            new UpdateableDatabasePowerSource(_databaseHandle, character),
            new UpdateableDatabaseTalentSource(_databaseHandle, character));
    }

    /// <summary>
    /// This is the creation-time counterpart: it takes only the skill source from the static
    /// provider and uses creation variants of the power and talent sources.
    /// </summary>
    public CreatedCharacterManagementSet GetCharacterManagementSetForCreatedCharacter(CreatedCharacter character, IStaticCharacterRelatedDataProvider staticDataProvider) =>
        new CreatedCharacterManagementSet(character,
            character.CreationType.ParseCreationType(),
            staticDataProvider.SkillSource,
        new MutationDatabaseSource(_databaseHandle, character.MutationSet),
        new MalignancyDatabaseSource(_databaseHandle, character.TalentSet.Name),
        new PowerCreationDatabaseSource(_databaseHandle, character),
        new TalentCreationDatabaseSource(_databaseHandle, character));

    /// <summary>
    /// SingleAsync throws when no row, or more than one row, matches the id.
    /// </summary>
    public Task<SimpleCharacter> ReadChosenSimpleCharacterAsync(long characterId) =>
        _databaseHandle.ReadManyNoTracked<SimpleCharacter>().SingleAsync(p => p.Id == characterId);

    public async Task<bool> CheckIfCharacterIsUnsavedAsync(IReadOnlyCharacterWithNames character)
    {
        var storedCharacter = await ReadChosenCharacterAsync(character.Id);
        // The character counts as unsaved whenever its Equals comparison with the freshly read
        // stored copy fails.
        return !character.Equals(storedCharacter);
    }

    private Task<Character?> ReadChosenCharacterAsync(long characterId) =>
        _databaseHandle.ReadSingleAsync<Character>(characterId);

    public async Task<IReadOnlyList<CharacterChangeBaseDataDto>> GetCharacterChangesHistoryAsync(long characterId)
    {
        // The projection runs in the query, so only the base change data is loaded, newest change
        // first.
        return await _databaseHandle.ProjectFromEntityToDto<CharacterChangeEntity, CharacterChangeBaseDataDto>(query=>
                query.Where(e=>e.characterId == characterId)
                    .OrderByDescending(e => e.changeTimestamp)).ToListAsync();
    }
}
