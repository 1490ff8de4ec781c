/*
 * Opens one local Entity Framework Core database, applies pending migrations, and registers every
 * DTO the app reads or writes with GenericServices so they can be mapped to and from entities. The
 * constructor does this setup once. One async CRUD handle is then built over that context and its
 * mapper. The two factory methods hand the same handle to each provider and repository they
 * create, so all of them share one context. That shared context is released only when the manager
 * is disposed or finalized.
 */
using System;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.data.dto.trait;
using CharacterManagementData.data.plans.characteristic;
using CharacterManagementData.data.plans.power;
using CharacterManagementData.data.plans.skill;
using CharacterManagementData.data.plans.talent;
using CharacterData.data.dto.character;
using CharacterData.io.database;
using CharacterData.data.dto;
using GenericServices;
using GenericServices.PublicButHidden;
using GenericServices.Setup;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.plans;
using CharacteristicPlan = WH40kCharacterManager.data.plans.CharacteristicPlan;
using SkillPlan = WH40kCharacterManager.data.plans.SkillPlan;
using TalentPlan = WH40kCharacterManager.data.plans.TalentPlan;
using PowerPlan = WH40kCharacterManager.data.plans.PowerPlan;

namespace WH40kCharacterManager.io.database;

public sealed class CharacterDatabaseConnectionManager: IDisposable {
    /// <summary>
    /// Wraps the single context created in the constructor; every provider and repository from this
    /// manager works through it, and DisposeCore releases its context.
    /// </summary>
    private readonly ICrudServicesAsync _databaseHandle;
    private readonly IWrappedConfigAndMapper _configAndMapper;
    /// <summary>
    /// Guards DisposeCore so the context is released only once, whether Dispose, the finalizer or
    /// both run.
    /// </summary>
    private bool _disposed;
    
    public CharacterDatabaseConnectionManager() {
        var databaseConnection = new LocalCharacterDbContext();
        // Migrations run before any DTO setup or query, so the schema matches the model before the
        // handle uses the database.
        databaseConnection.Database.Migrate();
        // Builds the GenericServices setup data from the entity types of this same context; the
        // DTO registrations below are added to it.
        SpecificUseData specificUseData = UnitTestSetup.SetupEntitiesDirect(databaseConnection, null);
        // Registers the app's talent, power, character, characteristic and skill DTOs in one
        // generic call; several are fully qualified because same-named types exist in more than
        // one imported namespace.
        specificUseData.AddDtosForCharacterData<
            WH40kCharacterManager.data.dto.talent.StandaloneTalent, WH40kCharacterManager.data.dto.talent.ExtendedCharacterTalent,
            CharacterManagementData.data.dto.power.StandalonePower, WH40kCharacterManager.data.dto.power.ExtendedCharacterPower,
            WH40kCharacterManager.data.dto.character.Character,
            StandaloneCharacteristicWithAptitudes, WH40kCharacterManager.data.dto.ExtendedCharacterCharacteristic,
            WH40kCharacterManager.data.dto.skill.StandaloneSkill, WH40kCharacterManager.data.dto.skill.ExtendedCharacterSkill>();
        specificUseData.AddSingleDto<CreatedCharacter>();
        // Same-named DTOs from different namespaces are registered one after another; each is a
        // distinct type and needs its own mapping.
        specificUseData.AddSingleDto<CharacterManagementData.data.dto.characteristic.ExtendedCharacterCharacteristic>();
        specificUseData.AddSingleDto<CharacterData.data.dto.skill.ExtendedCharacterSkill>();
        specificUseData.AddSingleDto<CharacterData.data.dto.talent.StandaloneTalent>();
        specificUseData.AddSingleDto<CharacterData.data.dto.talent.ExtendedCharacterTalent>();
        specificUseData.AddSingleDto<CharacterData.data.dto.power.StandalonePower>();
        specificUseData.AddSingleDto<CharacterData.data.dto.power.ExtendedCharacterPower>();
        specificUseData.AddSingleDto<AddCharacterChangeDto>();
        specificUseData.AddSingleDto<CharacterChangeBaseDataDto>();
        // Talent requirements and power requirements are separate type families with matching
        // names, so each kind is registered once per family.
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.CharacteristicRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.CorruptionRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.InsanityRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.MutationRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.RatingRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.SkillRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.TalentRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.TraitRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.talentRequirements.PowerRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.powerRequirements.CharacteristicRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.powerRequirements.CorruptionRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.powerRequirements.InsanityRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.powerRequirements.PowerRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.powerRequirements.RatingRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.powerRequirements.SkillRequirement>();
        specificUseData.AddSingleDto<CharacterManagementData.data.powerRequirements.TalentRequirement>();
        // Through the aliases above, these plan registrations are this project's plan types.
        specificUseData.AddSingleDto<CharacteristicPlan>();
        specificUseData.AddSingleDto<SkillPlan>();
        specificUseData.AddSingleDto<TalentPlan>();
        specificUseData.AddSingleDto<PowerPlan>();
        specificUseData.AddSingleDto<CharacterActivator>();
        specificUseData.AddSingleDto<BasicCharacterData>();
        specificUseData.AddSingleDto<CharacterAptitude>();
        specificUseData.AddSingleDto<CharacterCharacteristic>();
        specificUseData.AddSingleDto<CharacterSkill>();
        specificUseData.AddSingleDto<CharacterTalent>();
        specificUseData.AddSingleDto<SimpleCharacter>();
        specificUseData.AddSingleDto<CharacterTrait>();		
        specificUseData.AddSingleDto<CharacterPower>();
        specificUseData.AddSingleDto<CharacterMutation>();
        specificUseData.AddSingleDto<CharacterMalignancy>();
        specificUseData.AddSingleDto<SimpleCharacteristicPlan>();
        specificUseData.AddSingleDto<SimpleSkillPlan>();
        specificUseData.AddSingleDto<SimpleTalentPlan>();
        specificUseData.AddSingleDto<SimplePowerPlan>();
        // The mapper is read only after all registrations above; new DTO types should be
        // registered before this point so the CRUD handle knows them.
        _configAndMapper = specificUseData.ConfigAndMapper;
        _databaseHandle = new CrudServicesAsync(context: databaseConnection, configAndMapper: _configAndMapper);
    }

    public IStaticCharacterRelatedDataProvider GetStaticCharacterRelatedDataProvider() {
        // Each call returns a new provider, but all of them share the one database handle and
        // therefore the one context.
        return new StaticCharacterRelatedDataProvider(databaseHandle: _databaseHandle);
    }

    public CharacterDatabaseRepository GetCharacterRepository() {
        // The repository also gets the mapper, so it can map DTOs itself alongside the CRUD
        // handle.
        return new CharacterDatabaseRepository(databaseHandle: _databaseHandle,
            configAndMapper: _configAndMapper);
    }
    
    ~CharacterDatabaseConnectionManager() {
        // Runs only if Dispose was never called, because Dispose suppresses finalization.
        DisposeCore();
    }

    public void Dispose() {
        DisposeCore();
        // Once the context has been released, the finalizer is no longer needed, and suppressing
        // it avoids a second pass on a disposed manager.
        GC.SuppressFinalize(obj: this);
    }
    
    private void DisposeCore() {
        if(!_disposed) {
            _databaseHandle.Context.Dispose();
            _disposed = true;
        }
    }
}
