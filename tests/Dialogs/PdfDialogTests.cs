using CharacterData.data.dto.characteristic;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.characteristic;
using PdfSharp.Pdf.AcroForms;
using PdfSharp.Pdf.IO;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.viewModel.pdf;
using Xunit;

namespace WH40kCharacterManager.Tests.Dialogs;

[CollectionDefinition(nameof(PdfDialogTests), DisableParallelization = true)]
public sealed class PdfDialogCollection;

// The sheet is saved by relative path in the working folder, as the program does from its own: the test works alone in a
// temp folder holding a copy of the shipped template (or, for a custom file, only that file under another name).
[Collection(nameof(PdfDialogTests))]
public sealed class PdfDialogTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "wh40k-pdf-dialog-" + Guid.NewGuid().ToString("N"));
    private readonly string _previousFolder = Environment.CurrentDirectory;

    public PdfDialogTests()
    {
        Directory.CreateDirectory(_folder);
        Environment.CurrentDirectory = _folder;
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = _previousFolder;
        Directory.Delete(_folder, true);
    }

    [Theory]
    [InlineData(null, "Default character sheet")]
    [InlineData("My sheet.pdf", "My sheet.pdf")]
    public async Task SheetOfTheCharacterIsSavedFromTheChosenTemplate(string? customFile, string expectedLabel)
    {
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Dark_Heresy_PC_Sheet.pdf"), Path.Combine(_folder, customFile ?? "Dark_Heresy_PC_Sheet.pdf"));
        var character = new Character
        {
            Name = "Ione Vance", CreationType = "DH2Default", TalentSet = TalentSet.ParseTalentSetName("DH2Default"), Corruption = 12,
            Characteristics = StandaloneCharacteristic.CharacteristicDictionary.Values.Where(n => n != "Unknown")
                .Select(n => new data.dto.ExtendedCharacterCharacteristic(new StandaloneCharacteristicWithAptitudes(n), 30)).ToList(),
        };
        var viewModel = new PdfDialogViewModel(character)
        {
            SaveChangeableData = false
        };
        if (customFile is not null)
        {
            viewModel.UseCustomFile();
            Assert.False(viewModel.CanSaveSheet);
            viewModel.ChooseCustomFile(Path.Combine(_folder, customFile));
        }

        Assert.Equal(expectedLabel, viewModel.ChosenSourceFileLabel);
        Assert.True(await viewModel.SaveCharacterSheetAsync());

        using var sheet = PdfReader.Open(Assert.Single(Directory.GetFiles(_folder, "Ione_Vance_Sheet_*.pdf")), PdfDocumentOpenMode.Import);
        Assert.Equal("Ione Vance", ((PdfTextField)sheet.AcroForm!.Fields["Character Name"]!).Text);
        Assert.Equal("", ((PdfTextField)sheet.AcroForm!.Fields["Corruption 1"]!).Text);
    }
}
