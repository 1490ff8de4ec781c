/*
 * Works the program's Windows Forms dialogs and view models in code, without showing a form. The
 * constructor copies the Dark Heresy sheet template and the built database into a fresh temp
 * folder and makes it the working folder. Dispose closes any connection, restores the previous
 * folder and deletes the temp one. Each choice handler gets a delegate that receives the dialog,
 * changes its controls found through Descendants, and returns the DialogResult that the pressed
 * button would give.
 */
using System.Windows.Forms;
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.common;
using PdfSharp.Pdf.AcroForms;
using PdfSharp.Pdf.IO;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.gui.characterCreation;
using WH40kCharacterManager.gui.modal;
using WH40kCharacterManager.gui.talent;
using WH40kCharacterManager.gui.talent.factory;
using WH40kCharacterManager.io.database;
using WH40kCharacterManager.viewModel.pdf;
using WH40kCharacterManager.viewModel.talents;
using Xunit;
using static WH40kCharacterManager.Tests.ControlTree;

namespace WH40kCharacterManager.Tests.Dialogs;

/// <summary>
/// Parallel runs are off because each test changes the process-wide working folder.
/// </summary>
[CollectionDefinition(nameof(DialogTests), DisableParallelization = true)]
public sealed class DialogCollection;

/// <summary>
/// The dialogs act on their controls as the user would, no Form is shown: the choice handlers are given a "show" that
/// does so and answers as the window's buttons do. The program reads CharacterData.db and the sheet templates from its
/// working folder and saves sheets there: each test works alone in a temp folder holding copies of them.
/// </summary>
[Collection(nameof(DialogTests))]
public sealed class DialogTests : IDisposable
{
    private static readonly string BaseFolder = AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "wh40k-dialogs-" + Guid.NewGuid().ToString("N"));
    private readonly string _previousFolder = Environment.CurrentDirectory;
    /// <summary>
    /// Stays null until Provider is first read, so tests that never use the database open no
    /// connection, and Dispose closes it only if it was created.
    /// </summary>
    private CharacterDatabaseConnectionManager? _connection;

    public DialogTests()
    {
        // The copies use absolute paths, so they are made before the working folder changes.
        Directory.CreateDirectory(_folder);
        File.Copy(Path.Combine(BaseFolder, "Dark_Heresy_PC_Sheet.pdf"), Path.Combine(_folder, "Dark_Heresy_PC_Sheet.pdf"));
        BuiltDatabase.CopyInto(_folder);
        Environment.CurrentDirectory = _folder;
    }

    public void Dispose()
    {
        _connection?.Dispose();
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// ??= opens the connection once and reuses it for later reads.
    /// </summary>
    private io.IStaticCharacterRelatedDataProvider Provider => (_connection ??= new CharacterDatabaseConnectionManager()).GetStaticCharacterRelatedDataProvider();

    [Fact]
    public void EliteAdvanceChosenInTheListIsReturnedOnceConfirmed()
    {
        // Cancel comes first, then OK, so the handler must show the dialog again after Cancel.
        // Assert.Empty below checks that it was shown exactly twice, and a third show would make
        // Dequeue throw.
        var answers = new Queue<DialogResult>([DialogResult.Cancel, DialogResult.OK]);
        var handler = new WindowsEliteAdvanceChoiceHandler(dialog =>
        {
            var list = Descendants(dialog).OfType<ComboBox>().Single();
            // The single list shows the labels of the offered types in the order given, so index 1
            // picks Inquisitor.
            Assert.Equal(["Psyker", "Inquisitor"], list.Items.Cast<string>());
            list.SelectedIndex = 1;
            return answers.Dequeue();
        });

        Assert.Equal(EliteAdvanceType.INQUISITOR, handler.GetChosenEliteAdvanceType([EliteAdvanceType.PSYKER, EliteAdvanceType.INQUISITOR]));
        Assert.Empty(answers);
    }

    [Fact]
    public void TalentsChosenAndSpecialityTypedAreReturnedWithTheForcedOnes()
    {
        // One forced talent, one choice of three options (the third is a pair of talents), and one
        // talent that needs a speciality typed in.
        var manager = new SpecialistElementsToReceiveManager<IOneOrMoreTalents>();
        manager.ForcedElements.Add(new TalentBaseData("Ambidextrous"));
        manager.ChoiceElements.Add([new TalentBaseData("Jaded"), new TalentBaseData("Resistance", "Fear"), new MultipleTalents { new("Die Hard"), new("Rapid Reload") }]);
        manager.SpecialityElements.Add(new TalentBaseData("Weapon Training", withRequirementToGetSpeciality: true));
        var handler = new WindowsTalentChoiceHandler(dialog =>
        {
            var ok = Descendants(dialog).OfType<Button>().Single(b => b.Text == "OK");
            // OK stays off until the speciality is typed and a choice is picked. Index 2 picks the
            // pair.
            Assert.False(ok.Enabled);
            Descendants(dialog).OfType<TextBox>().Single().Text = "Las";
            Descendants(dialog).OfType<ComboBox>().Single().SelectedIndex = 2;
            Assert.True(ok.Enabled);
            return DialogResult.OK;
        });

        // Expected order: the forced talent, both talents of the chosen pair, then the speciality
        // talent with the typed text in parentheses.
        Assert.Equal(["Ambidextrous", "Die Hard", "Rapid Reload", "Weapon Training (Las)"], handler.GetChosenTalents(manager).Select(t => t.Label));
    }

    [Theory]
    [InlineData(DialogResult.OK, " Imperium ", "Imperium")]
    [InlineData(DialogResult.Cancel, "Imperium", null)]
    public void SkillSpecialityTypedIsReturnedUnlessCancelled(DialogResult answer, string typed, string? expected)
    {
        var handler = new WindowsSkillSpecialityChoiceHandler(dialog =>
        {
            Descendants(dialog).OfType<TextBox>().Single().Text = typed;
            return answer;
        });

        Assert.Equal(expected, handler.GetChosenSkillSpeciality());
    }

    [Theory]
    [InlineData(null, "Default character sheet")]
    [InlineData("My sheet.pdf", "My sheet.pdf")]
    public async Task SheetOfTheCharacterIsSavedFromTheChosenTemplate(string? customFile, string expectedLabel)
    {
        // Renaming the template leaves only the custom-named file in the folder.
        if (customFile is not null)
            File.Move(Path.Combine(_folder, "Dark_Heresy_PC_Sheet.pdf"), Path.Combine(_folder, customFile));
        // Every characteristic except "Unknown" is set to 30, and Corruption is 12.
        var character = new Character
        {
            Name = "Ione Vance", CreationType = "DH2Default", TalentSet = TalentSet.ParseTalentSetName("DH2Default"), Corruption = 12,
            Characteristics = StandaloneCharacteristic.CharacteristicDictionary.Values.Where(n => n != "Unknown")
                .Select(n => new data.dto.ExtendedCharacterCharacteristic(new StandaloneCharacteristicWithAptitudes(n), 30)).ToList(),
        };
        // With SaveChangeableData off, the Corruption 1 field is expected to stay empty even
        // though Corruption is 12.
        var viewModel = new PdfDialogViewModel(character, new Powers.Messages())
        {
            SaveChangeableData = false
        };
        if (customFile is not null)
        {
            // Once the custom file is selected, saving is blocked until a file is chosen.
            viewModel.UseCustomFile();
            Assert.False(viewModel.CanSaveSheet);
            viewModel.ChooseCustomFile(Path.Combine(_folder, customFile));
        }

        Assert.Equal(expectedLabel, viewModel.ChosenSourceFileLabel);
        Assert.True(await viewModel.SaveCharacterSheetAsync());

        // The saved name puts an underscore for the space and adds a varying suffix; Single
        // requires exactly one such file.
        using var sheet = PdfReader.Open(Assert.Single(Directory.GetFiles(_folder, "Ione_Vance_Sheet_*.pdf")), PdfDocumentOpenMode.Import);
        Assert.Equal("Ione Vance", ((PdfTextField)sheet.AcroForm!.Fields["Character Name"]!).Text);
        Assert.Equal("", ((PdfTextField)sheet.AcroForm!.Fields["Corruption 1"]!).Text);
    }

    [Fact]
    public void CreationHelperListsTheStepsGivingTheCheckedAptitudes()
    {
        using var dialog = new CreationHelpersDialog(Provider.AptitudeSource);
        var aptitudes = Descendants(dialog).OfType<CheckedListBox>().Single();
        // With Offence and Tech checked, the Warrior role combination is listed and the Sage one
        // is not.
        aptitudes.SetItemChecked(aptitudes.Items.IndexOf("Offence"), true);
        aptitudes.SetItemChecked(aptitudes.Items.IndexOf("Tech"), true);
        Click(Descendants(dialog).OfType<Button>().Single());

        // The results list is the only ListBox that is not the CheckedListBox of aptitudes.
        var matches = Descendants(dialog).OfType<ListBox>().Single(l => l is not CheckedListBox).Items.Cast<string>().ToList();
        Assert.Contains("DH2 Homeworld: Agri-World, Background: Adeptus Mechanicus, Role: Warrior", matches);
        Assert.DoesNotContain("DH2 Homeworld: Agri-World, Background: Adeptus Mechanicus, Role: Sage", matches);
    }

    [Fact]
    public async Task TalentOverviewShowsTheTalentsOfTheChosenSet()
    {
        var viewModel = new TalentSetForOverviewChoiceViewModel(Provider.AptitudeSource, Provider);
        var set = viewModel.TalentSets.Single(s => s.Name == "OWDefault");

        using var panel = new TalentOverviewPanelFactory(5).GetPanel(await viewModel.GetTalentsAsync(set), viewModel.AptitudeNames);

        // Rows expected: a "Name" header, then the first five talents of the OWDefault set in the
        // order shown.
        Assert.Equal(["Name", "Accelerated Repairs", "Adamantium Faith", "Air of Authority", "Ambassador Imperialis", "Ambidextrous"],
            Descendants(panel).OfType<TalentOverviewRow>().Select(r => r.ToString()));
    }
}
