/*
 * Runs one full round of insert, read, update and delete on a character against a migrated copy of
 * the built database in a fresh temporary folder. The GenericServices setup registers the DTOs on
 * the context, and the resulting mapper configuration feeds both CrudServicesAsync and the
 * repository built on it. The character starts with one aptitude and one disorder. It is read back
 * detached, its aptitude is replaced, the disorder's severity is changed and a second disorder is
 * added, and the update is checked row by row in the child tables. Deleting the character must
 * empty those tables too, and the finally block disposes the context before removing the folder.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.entities;
using CharacterData.io.database;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.character;
using talentRequirements = CharacterManagementData.data.talentRequirements;
using powerRequirements = CharacterManagementData.data.powerRequirements;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.data.dto.trait;
using CharacterManagementData.data.plans.characteristic;
using CharacterManagementData.data.plans.power;
using CharacterManagementData.data.plans.skill;
using CharacterManagementData.data.plans.talent;
using GenericServices.PublicButHidden;
using GenericServices.Setup;
using Microsoft.EntityFrameworkCore;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.io.database;
using Xunit;
using CharacteristicPlan = WH40kCharacterManager.data.plans.CharacteristicPlan;
using SkillPlan = WH40kCharacterManager.data.plans.SkillPlan;
using TalentPlan = WH40kCharacterManager.data.plans.TalentPlan;
using PowerPlan = WH40kCharacterManager.data.plans.PowerPlan;

namespace WH40kCharacterManager.Tests;

/// <summary>
/// A copy of the CharacterData.db the build of 007 makes, in a temporary folder, opened with the composition of
/// <see cref="CharacterDatabaseConnectionManager"/> (its DTOs, the 002 mappings, CrudServicesAsync) and used
/// through <see cref="CharacterDatabaseRepository"/>.
/// </summary>
public sealed class CharacterStoreTests
{
    [Fact]
    public async Task CharacterIsInsertedReadUpdatedWithChangedChildrenAndDeleted()
    {
        // A GUID in "N" format (32 hex digits, no hyphens) gives every run its own folder, so runs
        // never share a database file.
        var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N")));
        var database = BuiltDatabase.CopyInto(folder.FullName);
        var context = new CharacterDesktopDbContext(database);
        try
        {
            // Pending migrations are applied to the copied file before the DTO setup and any
            // reads.
            context.Database.Migrate();
            // The GenericServices configuration is built directly on this context, with null
            // passed for its optional settings.
            var setup = UnitTestSetup.SetupEntitiesDirect(context, null);
            // The generic character-data group is registered with concrete talent, power,
            // character, characteristic and skill types, given in that order of pairs.
            setup.AddDtosForCharacterData<
                data.dto.talent.StandaloneTalent, data.dto.talent.ExtendedCharacterTalent,
                global::CharacterManagementData.data.dto.power.StandalonePower, data.dto.power.ExtendedCharacterPower,
                Character, StandaloneCharacteristicWithAptitudes, data.dto.ExtendedCharacterCharacteristic,
                data.dto.skill.StandaloneSkill, data.dto.skill.ExtendedCharacterSkill>();
            // Every further DTO is registered one at a time: creation and change records, the
            // talent and power requirement kinds, the four plan types, and the character part and
            // simple plan types.
            setup.AddSingleDto<CreatedCharacter>().AddSingleDto<ExtendedCharacterCharacteristic>()
                .AddSingleDto<global::CharacterData.data.dto.skill.ExtendedCharacterSkill>()
                .AddSingleDto<global::CharacterData.data.dto.talent.StandaloneTalent>()
                .AddSingleDto<global::CharacterData.data.dto.talent.ExtendedCharacterTalent>()
                .AddSingleDto<global::CharacterData.data.dto.power.StandalonePower>()
                .AddSingleDto<global::CharacterData.data.dto.power.ExtendedCharacterPower>().AddSingleDto<AddCharacterChangeDto>()
                .AddSingleDto<CharacterChangeBaseDataDto>().AddSingleDto<talentRequirements.CharacteristicRequirement>()
                .AddSingleDto<talentRequirements.CorruptionRequirement>().AddSingleDto<talentRequirements.InsanityRequirement>()
                .AddSingleDto<talentRequirements.MutationRequirement>().AddSingleDto<talentRequirements.RatingRequirement>()
                .AddSingleDto<talentRequirements.SkillRequirement>().AddSingleDto<talentRequirements.TalentRequirement>()
                .AddSingleDto<talentRequirements.TraitRequirement>().AddSingleDto<talentRequirements.PowerRequirement>()
                .AddSingleDto<powerRequirements.CharacteristicRequirement>()
                .AddSingleDto<powerRequirements.CorruptionRequirement>().AddSingleDto<powerRequirements.InsanityRequirement>()
                .AddSingleDto<powerRequirements.PowerRequirement>().AddSingleDto<powerRequirements.RatingRequirement>()
                .AddSingleDto<powerRequirements.SkillRequirement>().AddSingleDto<powerRequirements.TalentRequirement>()
                .AddSingleDto<CharacteristicPlan>().AddSingleDto<SkillPlan>().AddSingleDto<TalentPlan>().AddSingleDto<PowerPlan>()
                .AddSingleDto<CharacterActivator>().AddSingleDto<BasicCharacterData>().AddSingleDto<CharacterAptitude>()
                .AddSingleDto<CharacterCharacteristic>().AddSingleDto<CharacterSkill>().AddSingleDto<CharacterTalent>()
                .AddSingleDto<SimpleCharacter>().AddSingleDto<CharacterTrait>().AddSingleDto<CharacterPower>()
                .AddSingleDto<CharacterMutation>().AddSingleDto<CharacterMalignancy>().AddSingleDto<SimpleCharacteristicPlan>()
                .AddSingleDto<SimpleSkillPlan>().AddSingleDto<SimpleTalentPlan>().AddSingleDto<SimplePowerPlan>();
            // The repository receives the same mapper configuration as the store it wraps.
            var store = new CrudServicesAsync(context, setup.ConfigAndMapper);
            var repository = new CharacterDatabaseRepository(store, setup.ConfigAndMapper);
            // The aptitudes are read once and later picked by name; Single throws if a name is
            // missing or appears twice.
            var aptitudes = store.ReadManyNoTracked<StandaloneAptitude>().ToList();

            // The new character holds one aptitude (Strength) and one disorder (Phobia), and its
            // talent set is parsed from the creation type name.
            var created = new CreatedCharacter
            {
                Name = "Ione", Notes = "", CreationType = "DH2Default", TalentSet = TalentSet.ParseTalentSetName("DH2Default"),
                Aptitudes = new[] { new ExtendedCharacterAptitude(aptitudes.Single(a => a.Name == "Strength")) },
                Disorders = new[] { new Disorder("Phobia") },
            };
            await repository.InsertCharacterAsync(created);
            // The Id read back must equal created.Id, so the insert has to write the new key into
            // the inserted object.
            var id = Assert.Single(await repository.GetAllCharactersAsync()).Id;
            Assert.Equal(created.Id, id);
            Assert.Equal("Ione", (await repository.ReadChosenSimpleCharacterAsync(id)).Name);

            // The character is read untracked, changed as a detached object and sent back through
            // UpdateCharacterAsync.
            var character = store.ReadManyNoTracked<Character>().Single(c => c.Id == id);
            Assert.Equal("Strength", Assert.Single(character.Aptitudes).Name);
            Assert.Equal("Phobia", Assert.Single(character.Disorders).Name);
            // Strength is replaced by Fieldcraft, Phobia's severity goes to 2, and Flagellant is
            // added, which the assertion below expects to have severity 1.
            character.ReplaceAptitudesWith(new[] { new ExtendedCharacterAptitude(aptitudes.Single(a => a.Name == "Fieldcraft")) });
            character.Disorders[0].Severity = 2;
            character.AddDisorder(new Disorder("Flagellant"));
            await repository.UpdateCharacterAsync(character, isMasterMode: false);

            var updated = store.ReadManyNoTracked<Character>().Single(c => c.Id == id);
            Assert.Equal("Fieldcraft", Assert.Single(updated.Aptitudes).Name);
            // The disorders are ordered by name because the stored order is not under test.
            Assert.Equal(new[] { ("Flagellant", 1), ("Phobia", 2) },
                updated.Disorders.Select(d => (d.Name, d.Severity)).OrderBy(d => d.Name));
            // A single aptitude row remains in the whole table, so the replaced Strength row must
            // have been removed rather than kept alongside Fieldcraft.
            Assert.Single(store.ReadManyNoTracked<CharacterAptitudeEntity>());
            // After one insert and one update, the character's history holds exactly one change.
            Assert.Single(await repository.GetCharacterChangesHistoryAsync(id));

            // Deleting the character must also remove its rows from the aptitude and disorder
            // tables, which are checked directly below.
            await repository.DeleteChosenCharacterAsync(id);
            Assert.Empty(await repository.GetAllCharactersAsync());
            Assert.Empty(store.ReadManyNoTracked<CharacterAptitudeEntity>());
            Assert.Empty(store.ReadManyNoTracked<CharacterDisorderEntity>());
        }
        finally
        {
            // The context is disposed first so the database file is released before the folder
            // holding it is deleted.
            context.Dispose();
            folder.Delete(recursive: true);
        }
    }
}
