/*
 * EF Core context built from injected options that drops externalId from the model of the same
 * sixteen character, plan and detail entities as the desktop context, then applies the shared base
 * configuration.
 */
using CharacterData.data.entities;
using CharacterData.data.entities.mutation;
using CharacterData.data.entities.plan;
using CharacterData.data.entities.power;
using CharacterData.data.entities.talent;
using Microsoft.EntityFrameworkCore;

namespace CharacterData.io.database {
    public sealed class CharacterServiceDbContext : CharacterDbContextBase {
        /// <summary>
        /// Options typed to this context keep its settings apart from those of other context types
        /// configured in the same container.
        /// </summary>
        public CharacterServiceDbContext(DbContextOptions<CharacterServiceDbContext> options) : base(options) {}

        protected override void OnModelCreating(ModelBuilder modelBuilder) {
            // For each of these entities EF Core expects no externalId column and neither loads
            // nor saves the property.
            modelBuilder.Entity<CharacterEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CreationStepEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterAptitudeEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterCharacteristicEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterSkillEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterTalentEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterTraitEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<EliteAdvanceEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterPowerEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterMutationEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacteristicPlanEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<SkillPlanEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<TalentPlanEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<PowerPlanEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterMalignancyEntity>().Ignore(t => t.externalId);
            modelBuilder.Entity<CharacterDisorderEntity>().Ignore(t => t.externalId);

            // The base model setup is applied last, after the ignores.
            base.OnModelCreating(modelBuilder);
        }
    }
}
