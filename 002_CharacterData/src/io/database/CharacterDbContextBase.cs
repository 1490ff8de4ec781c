/*
 * Defines the Entity Framework Core model for the character data. The DbSet properties list every
 * entity type, and OnModelCreating adds the mappings that conventions do not cover. A character
 * change's change set is stored as one JSON string through a value converter. That converter uses
 * a single read-only serializer options object built in the static constructor. Derived contexts
 * supply the provider, either by passing options in or by overriding OnConfiguring.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using CharacterData.data.config;
using CharacterData.data.entities;
using CharacterData.data.entities.change;
using CharacterData.data.entities.mutation;
using CharacterData.data.entities.plan;
using CharacterData.data.entities.power;
using CharacterData.data.entities.talent;
using Microsoft.EntityFrameworkCore;

namespace CharacterData.io.database;

public class CharacterDbContextBase : DbContext
{
    /// <summary>
    /// With no options passed in, the provider and connection must be set in an overriding
    /// OnConfiguring, as the desktop context does.
    /// </summary>
    public CharacterDbContextBase()
    {
    }

    /// <summary>
    /// Takes provider and connection settings built by the caller, so no OnConfiguring override is
    /// needed.
    /// </summary>
    public CharacterDbContextBase(DbContextOptions options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The talent-to-talent and power-to-power requirement entities are mapped by their own
        // configuration classes, which are applied before the rest of the setup.
        modelBuilder.ApplyConfiguration(new TalentTalentRequirementConfig());
        modelBuilder.ApplyConfiguration(new PowerPowerRequirementConfig());

        // Null properties are left out when writing. Reading turns the JSON back into a
        // CharacterChangeSet. The null-forgiving operator only silences the compiler: a stored
        // JSON null still comes back as null.
        modelBuilder.Entity<CharacterChangeEntity>().Property(c => c.changeSet).HasConversion(
                                                                                    s => JsonSerializer.Serialize(
                                                                                                  s,
                                                                                                  CaseInsensitiveOptions),
                                                                                    s => JsonSerializer
                                                                                       .Deserialize<
                                                                                            CharacterChangeSet>(
                                                                                            s,
                                                                                            CaseInsensitiveOptions)!);


        // IsSqlite checks the provider this context was configured with, so the byte conversion is
        // added to the model only for SQLite.
        if (Database.IsSqlite())
        {
            OnSqliteModelCreating(modelBuilder);
        }

        base.OnModelCreating(modelBuilder);
    }

    private static void OnSqliteModelCreating(ModelBuilder modelBuilder)
    {
        // The Guid is stored as its 16-byte array. Reading calls new Guid on the bytes, which
        // throws if a stored value is not exactly 16 bytes long.
        modelBuilder.Entity<UserEntity>()
                    .Property(u => u.keycloakId)
                    .HasConversion(g => g.ToByteArray(), b => new Guid(b));
    }

    /// <summary>
    /// EF Core finds these DbSet properties and assigns them when the context is constructed, so
    /// each listed entity type joins the model. The nullable type matters only to the compiler.
    /// </summary>
    public DbSet<UserEntity>? User { get; set; }

    public DbSet<CharacterEntity>? Characters { get; set; }

    public DbSet<CreationStepEntity>? CreationSteps { get; set; }

    public DbSet<AptitudeEntity>? Aptitudes { get; set; }

    public DbSet<CharacterAptitudeEntity>? CharacterAptitudes { get; set; }

    public DbSet<CharacteristicEntity>? Characteristics { get; set; }

    public DbSet<CharacterCharacteristicEntity>? CharacterCharacteristics { get; set; }

    public DbSet<SkillEntity>? Skills { get; set; }

    public DbSet<CharacterSkillEntity>? CharacterSkills { get; set; }

    public DbSet<TalentEntity>? Talents { get; set; }

    public DbSet<TalentSetMatcherEntity>? TalentSetMatcher { get; set; }

    public DbSet<CharacterTalentEntity>? CharacterTalents { get; set; }

    public DbSet<TraitEntity>? Traits { get; set; }

    public DbSet<CharacterTraitEntity>? CharacterTraits { get; set; }

    public DbSet<EliteAdvanceEntity>? CharacterEliteAdvances { get; set; }

    public DbSet<PowerEntity>? Powers { get; set; }

    public DbSet<CharacterPowerEntity>? CharacterPowers { get; set; }

    public DbSet<PowerSetMatcherEntity>? PowerSetMatcher { get; set; }

    public DbSet<MutationEntity>? Mutations { get; set; }

    public DbSet<MutationCharacteristicEntity>? MutationCharacteristics { get; set; }

    public DbSet<MutationEliteAdvanceEntity>? MutationEliteAdvances { get; set; }

    public DbSet<MutationTalentEntity>? MutationTalents { get; set; }

    public DbSet<MutationTraitEntity>? MutationTraits { get; set; }

    public DbSet<CharacterMutationEntity>? CharacterMutations { get; set; }

    public DbSet<TalentCharacteristicRequirementEntity>? TalentCharacteristicRequirement { get; set; }

    public DbSet<TalentCorruptionRequirementEntity>? TalentCorruptionRequirement { get; set; }

    public DbSet<TalentInsanityRequirementEntity>? TalentInsanityRequirement { get; set; }

    public DbSet<TalentMutationRequirementEntity>? TalentMutationRequirement { get; set; }

    public DbSet<TalentRatingRequirementEntity>? TalentRatingRequirement { get; set; }

    public DbSet<TalentSkillRequirementEntity>? TalentSkillRequirement { get; set; }

    public DbSet<TalentTalentRequirementEntity>? TalentTalentRequirement { get; set; }

    public DbSet<TalentTraitRequirementEntity>? TalentTraitRequirement { get; set; }

    public DbSet<TalentPowerRequirementEntity>? TalentPowerRequirement { get; set; }

    public DbSet<CharacteristicPlanEntity>? CharacteristicPlans { get; set; }

    public DbSet<SkillPlanEntity>? SkillPlans { get; set; }

    public DbSet<TalentPlanEntity>? TalentPlans { get; set; }

    public DbSet<PowerPlanEntity>? PowerPlans { get; set; }

    public DbSet<PowerCharacteristicRequirementEntity>? PowerCharacteristicRequirement { get; set; }

    public DbSet<PowerCorruptionRequirementEntity>? PowerCorruptionRequirement { get; set; }

    public DbSet<PowerInsanityRequirementEntity>? PowerInsanityRequirement { get; set; }

    public DbSet<PowerPowerRequirementEntity>? PowerPowerRequirement { get; set; }

    public DbSet<PowerRatingRequirementEntity>? PowerRatingRequirement { get; set; }

    public DbSet<PowerSkillRequirementEntity>? PowerSkillRequirement { get; set; }

    public DbSet<PowerTalentRequirementEntity>? PowerTalentRequirement { get; set; }

    public DbSet<MalignancyEntity>? Malignancies { get; set; }

    public DbSet<CharacterMalignancyEntity>? CharacterMalignancies { get; set; }

    public DbSet<CharacterDisorderEntity>? CharacterDisorders { get; set; }

    public DbSet<CharacterChangeEntity>? CharacterChanges { get; set; }

    /// <summary>
    /// Both converter lambdas use this instance, so JSON is written and read with the same
    /// settings. Only the null-ignore condition is set; name matching keeps the serializer default.
    /// </summary>
    private static readonly JsonSerializerOptions CaseInsensitiveOptions;

    static CharacterDbContextBase()
    {
        CaseInsensitiveOptions = new JsonSerializerOptions
                                 {
                                     DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
                                 };
        // Freezing stops later changes to this shared static instance. Passing true first fills in
        // the default reflection-based type resolver, which read-only options need before they can
        // serialize.
        CaseInsensitiveOptions.MakeReadOnly(true);
    }
}
