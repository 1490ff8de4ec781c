using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using CharacterData.data.mappings;
using CharacterData.io.database;
using CharacterData.logic.talentSet;
using GenericServices;
using GenericServices.Setup;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace WH40kCharacterManager.Tests;

// The character DTOs of the program live in 005/007, not yet in the build: this one is declared the same way.
public sealed class StoredCharacter : CharacterBase<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic,
    ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower,
    ExtendedCharacterMutation, ExtendedCharacterMalignancy>, ILinkToEntity<CharacterEntity>
{
    public override IReadOnlyList<CreationStep> CreationSteps { get; init; } = Array.Empty<CreationStep>();
}

public sealed class StoredCharacterMapping : CharacterMapping<StoredCharacter, ExtendedCharacterTalent,
    ExtendedCharacterTrait, ExtendedCharacterPower, ExtendedCharacterCharacteristic, ExtendedCharacterSkill>;

public sealed class CharacterStoreTests
{
    [Fact]
    public async Task CharacterIsCreatedReadUpdatedWithChangedChildrenAndDeleted()
    {
        var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "store-" + Guid.NewGuid().ToString("N")));
        var database = Path.Combine(folder.FullName, "CharacterData.db");
        try
        {
            SpecificUseData setup;
            using (var context = new CharacterDesktopDbContext(database))
            {
                context.Database.EnsureCreated();
                context.Database.ExecuteSqlRaw(
                    "INSERT INTO Aptitudes (id, name, isCharacteristicBased) VALUES (1, 'Strength', 1), (2, 'Fieldcraft', 0)");
                setup = UnitTestSetup.SetupEntitiesDirect(context, null);
                setup.AddDtosForCharacterData<StandaloneTalent, ExtendedCharacterTalent, StandalonePower, ExtendedCharacterPower,
                    StoredCharacter, StandaloneCharacteristic, ExtendedCharacterCharacteristic, StandaloneSkill, ExtendedCharacterSkill>();
            }
            DisposableCrudServicesAsync Open() => new(new CharacterDesktopDbContext(database), setup.ConfigAndMapper);
            long id;

            using (var store = Open())
            {
                var aptitudes = store.ReadManyNoTracked<StandaloneAptitude>().ToList();
                var character = new StoredCharacter
                {
                    Name = "Ione", Notes = "", CreationType = "DH2", TalentSet = TalentSet.ParseTalentSetName("DH2Default"),
                    Aptitudes = new[] { new ExtendedCharacterAptitude(aptitudes.Single(a => a.Name == "Strength")) },
                    Disorders = new[] { new Disorder("Phobia") },
                };
                await store.CreateAndSaveAsync(character);
                id = character.Id;
                Assert.True(id > 0);
            }

            using (var store = Open())
            {
                var read = store.ReadManyNoTracked<StoredCharacter>().Single(c => c.Id == id);
                Assert.Equal(("Ione", "DH2", "DH2Default"), (read.Name, read.CreationType, read.TalentSet.Name));
                Assert.Equal("Strength", Assert.Single(read.Aptitudes).Name);
                Assert.Equal("Phobia", Assert.Single(read.Disorders).Name);

                var fieldcraft = store.ReadManyNoTracked<StandaloneAptitude>().ToList().Single(a => a.Name == "Fieldcraft");
                read.ReplaceAptitudesWith(new[] { new ExtendedCharacterAptitude(fieldcraft) });
                read.Disorders[0].Severity = 2;
                read.AddDisorder(new Disorder("Flagellant"));
                await store.UpdateAndSaveAsync(read);
            }

            using (var store = Open())
            {
                var updated = store.ReadManyNoTracked<StoredCharacter>().Single(c => c.Id == id);
                Assert.Equal("Fieldcraft", Assert.Single(updated.Aptitudes).Name);
                Assert.Equal(new[] { ("Flagellant", 1), ("Phobia", 2) },
                    updated.Disorders.Select(d => (d.Name, d.Severity)).OrderBy(d => d.Name));
                Assert.Single(store.ReadManyNoTracked<CharacterAptitudeEntity>());

                await store.DeleteAndSaveAsync<CharacterEntity>(id);
            }

            using (var store = Open())
            {
                Assert.Empty(store.ReadManyNoTracked<CharacterEntity>());
                Assert.Empty(store.ReadManyNoTracked<CharacterAptitudeEntity>());
                Assert.Empty(store.ReadManyNoTracked<CharacterDisorderEntity>());
            }
        }
        finally
        {
            folder.Delete(recursive: true);
        }
    }
}
