/*
 * Fills PDF character sheets from characters and reads the saved forms back. The characters are
 * either built by hand with NewCharacter and a small Configuration, or created step by step in the
 * copied database. ReadFields flattens the AcroForm into a map from field path to value, with
 * check boxes read as "x" or empty. The tests compare chosen fields, every characteristic and
 * every talent against the character. One test covers a Common Lore set that overflows the sheet's
 * lines: the first save fails and returns the set, and a second save with the chosen subset prints
 * it.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterDataPdfCreation.pdf;
using CharacterDataPdfCreation.pdf.handlers;
using PdfSharp.Pdf.AcroForms;
using PdfSharp.Pdf.IO;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.pdf;
using WH40kCharacterManager.pdf.dh;
using WH40kCharacterManager.Tests.Creation;
using WH40kCharacterManager.Tests.Database;
using Xunit;

namespace WH40kCharacterManager.Tests.Pdf;

// The sheets are filled and saved by relative path, as the program does from its folder: each test works in a
// temp folder holding copies of the shipped templates and of the built CharacterData.db (characters are created in it).
[Collection(nameof(GameDatabaseTests))]
public sealed class CharacterSheetPdfTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder name.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "wh40k-pdf-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Kept so Dispose can restore the working directory.
    /// </summary>
    private readonly string _previousFolder = Environment.CurrentDirectory;
    private readonly CharacterDatabaseConnectionManager _connection;

    public CharacterSheetPdfTests()
    {
        _connection = BuiltDatabase.OpenIn(_folder);
        foreach (string sheet in new[] { "Dark_Heresy_PC_Sheet.pdf", "Only_War_PC_Sheet.pdf" })
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sheet), Path.Combine(_folder, sheet));
        // The working directory changes only after the templates have been copied from the test's
        // base directory, so the sheets are then found by relative name.
        Environment.CurrentDirectory = _folder;
    }

    public void Dispose()
    {
        // The connection is closed and the old working directory restored before the folder is
        // deleted, since the folder holds the open database and was the current directory.
        _connection.Dispose();
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// Each expected entry has the form "field=value". Weapon Skill 42 is printed as its digits, 4
    /// and 2, in fields 1 and 2.
    /// </summary>
    [Theory]
    [InlineData("DH2Default", "Home World=Hive World", "Weapon Skill 1=4", "Weapon Skill 2=2", "Weapon Skill 4=x", "Weapon Skill 5=")]
    public void SheetOfTheCreationTypeIsFilledFromTheCharacter(string creationType, params string[] expected)
    {
        var character = NewCharacter(creationType, "Imperium");

        // The returned value is the path of the saved sheet.
        string file = PdfManagerFactory.GetInstance(new Configuration(character)).SaveCharacterSheetAttachment();

        var fields = ReadFields(file);
        Assert.Equal("Ursula Vance", fields["Character Name"]);
        // A specialist talent is printed as "Name (Speciality)", and the talents are joined with
        // ", ".
        Assert.Equal("Ambidextrous, Weapon Training (Las)", fields["Talents and Traits 1"]);
        // Awareness rank 2 ticks the first two of its three boxes.
        Assert.Equal(["x", "x", ""], new[] { "Awareness 1", "Awareness 2", "Awareness 3" }.Select(n => fields[n]));
        // The field ending .0 holds the Common Lore speciality, and the following fields are its
        // rank boxes.
        Assert.Equal(["Imperium", "x", ""], new[] { "Common Lore 1.0", "Common Lore 1.1", "Common Lore 1.2" }.Select(n => fields[n]));
        Assert.All(expected.Select(e => e.Split('=')), e => Assert.Equal(e[1], fields[e[0]]));
    }

    // The Medic and the Adeptus Astra Telepathica character have a Scholastic or a Forbidden Lore, for which the sheets have no lines.
    [Theory]
    [InlineData("OWDefault", "Medic", "Speciality=Medic", "Medicae 1=x", "Medicae 2=", "Linguistics 1.0=Low Gothic", "Linguistics 1.1=x")]
    [InlineData("DH2Default", "Adeptus Astra Telepathica, Sage", "Role=Sage", "Background=Adeptus Astra Telepathica", "Awareness 1=x", "Common Lore 1.0=Adeptus Astra Telepathica")]
    public async Task SheetOfACreatedCharacterHoldsItsData(string creationType, string steps, params string[] expected)
    {
        // The step names are split on ", ", and each step is passed with an empty array of
        // answers.
        var character = await CharacterCreationTests.CreateWithStepsAsync(_connection, creationType,
            steps.Split([", "], StringSplitOptions.None).Select(step => (step, new string[0])).ToArray());

        var fields = ReadFields(PdfManagerFactory.GetInstance(new PdfManagerFullConfiguration(character, new VerboseWarningAndErrorHandler()))
            .SaveCharacterSheetAttachment());

        Assert.Equal(character.Name, fields["Character Name"]);
        Assert.All(expected.Select(e => e.Split('=')), e => Assert.Equal(e[1], fields[e[0]]));
        // Each characteristic except Influence appears either in a field with its name or split
        // into "Name 1" and "Name 2"; for example, 30 is read as "3" + "0".
        Assert.All(character.Characteristics.Where(c => c.Type != CharacteristicType.Influence), c => Assert.Equal(c.Value.ToString(),
            fields.TryGetValue(c.Name, out string? value) ? value : fields[c.Name + " 1"] + fields[c.Name + " 2"]));
        string talents = string.Join(", ", fields.Where(f => f.Key.StartsWith("Talents and Traits")).Select(f => f.Value));
        // The text of every Talents and Traits field is joined, so a talent passes wherever it was
        // printed.
        Assert.All(character.Talents, t => Assert.Contains(t.IsSpecialist ? $"{t.Name} ({t.Speciality})" : t.Name, talents));
    }

    [Fact]
    public async Task MoreSpecialitiesThanLinesAreReturnedToChooseFromAndTheChoiceIsPrinted()
    {
        // Five Common Lore specialities are given to a sheet that has four lines for them.
        var manager = new DHPdfManager(new Configuration(NewCharacter("DH2Default", "Imperium", "Ecclesiarchy", "Tech", "War", "Underworld")));

        var result = manager.SaveCharacterSheet();

        // The save reports failure and returns the single overflowing set (Common Lore, limit 4,
        // five skills), and no sheet file is written.
        Assert.False(result.Success);
        var set = Assert.Single(result.SpecialistSkillSetsExceedingLimits);
        Assert.Equal(("Common Lore", 4, 5), (set.SkillName, set.Limit, set.Skills.Count));
        Assert.Empty(Directory.GetFiles(_folder, "*_Sheet_*"));

        var chosen = new SpecialistSkillsPdfSet<string>(SkillType.CommonLore, 4);
        chosen.AddSkills(["Imperium", "Tech", "War", "Underworld"]);
        var saved = await manager.SaveCharacterSheetAsync([chosen]);

        Assert.True(saved.Success);
        Assert.Equal(["Imperium", "Tech", "War", "Underworld"], Enumerable.Range(1, 4).Select(i => ReadFields(saved.FilePath)[$"Common Lore {i}.0"]));
    }

    /// <summary>
    /// Weapon Skill is set to 42 and every other characteristic except the "Unknown" entry to 30.
    /// Awareness has rank 2 and each given Common Lore rank 1, and the two talents are one plain
    /// and one specialist.
    /// </summary>
    private static SheetCharacter NewCharacter(string creationType, params string[] commonLores) => new()
    {
        Name = "Ursula Vance",
        CreationType = creationType,
        TalentSet = TalentSet.ParseTalentSetName(creationType),
        CreationSteps = [new CreationStep("Hive World", "DH2 Homeworld", string.Empty)],
        Characteristics =
        [
            new ExtendedCharacterCharacteristic(new StandaloneCharacteristic("Weapon Skill"), 42) { HowManyUpdates = 2, EliteBonus = 1 },
            .. StandaloneCharacteristic.CharacteristicDictionary.Values.Where(n => n is not ("Unknown" or "Weapon Skill"))
                .Select(n => new ExtendedCharacterCharacteristic(new StandaloneCharacteristic(n), 30)),
        ],
        Skills =
        [
            new ExtendedCharacterSkill(new StandaloneSkill("Awareness")) { Rank = 2 },
            .. commonLores.Select(lore => new ExtendedCharacterSkill(Init(new StandaloneSkill("Common Lore"), "IsSpecialist", true), lore) { Rank = 1 }),
        ],
        Talents =
        [
            new ExtendedCharacterTalent(Init(new StandaloneTalent(), "Name", "Ambidextrous")) { HowMany = 1 },
            new ExtendedCharacterTalent(Init(Init(new StandaloneTalent(), "Name", "Weapon Training"), "IsSpecialist", true), "Las") { HowMany = 1 },
        ],
    };

    // What the database gives the program: the settings the rule books fix for a skill or talent.
    private static T Init<T>(T dto, string property, object value)
    {
        // The property is found by name on the static type T; a missing name makes the
        // null-forgiven lookup throw. The same object is returned so calls can be nested.
        typeof(T).GetProperty(property)!.SetValue(dto, value);
        return dto;
    }

    private static Dictionary<string, string> ReadFields(string file)
    {
        var values = new Dictionary<string, string>();
        // The saved sheet is only read, never changed.
        using var document = PdfReader.Open(file, PdfDocumentOpenMode.Import);
        ReadFields(document.AcroForm!.Fields, string.Empty, values);
        return values;
    }

    /// <summary>
    /// A parent's name and a dot are put before its kids' names, so the kid "0" under "Common Lore
    /// 1" becomes "Common Lore 1.0".
    /// </summary>
    private static void ReadFields(PdfAcroField.PdfAcroFieldCollection fields, string parent, Dictionary<string, string> values)
    {
        for (int i = 0; i < fields.Count; i++)
        {
            var field = fields[i];
            if (field.HasKids)
                ReadFields(field.Fields, parent + field.Name + ".", values);
            else
                values[parent + field.Name] = field is PdfCheckBoxField box ? box.Checked ? "x" : string.Empty : ((PdfTextField)field).Text;
        }
    }

    /// <summary>
    /// CreationSteps is made init-settable, empty by default, so NewCharacter can supply the home
    /// world step.
    /// </summary>
    private sealed class SheetCharacter : MoreEditableCharacter<ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower>
    {
        public override IReadOnlyList<CreationStep> CreationSteps { get; init; } = [];
    }

    /// <summary>
    /// Feeds a hand-built character with fixed options: talents unsorted, changeable data saved, an
    /// empty source file name and verbose warnings.
    /// </summary>
    private sealed class Configuration(SheetCharacter character) : IPdfManagerBaseConfiguration
    {
        public IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithName, IReadOnlyCharacterSkillWithName,
            IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName,
            ICharacterMalignancyWithName, IDisorder> Character => character;
        public IWarningAndErrorHandler WarningAndErrorHandler { get; } = new VerboseWarningAndErrorHandler();
        public bool SortTalentsByName => false;
        public bool SaveChangeableData => true;
        public string ChosenSourceFileName => string.Empty;
    }
}
