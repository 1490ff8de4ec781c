using CharacterDataPdfCreation.pdf.handlers;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.message;
using WH40kCharacterManager.pdf;
using WH40kCharacterManager.viewModel.pdf.state;

namespace WH40kCharacterManager.viewModel.pdf;

/// <summary>
/// The character sheet export: which template the sheet is filled in (the default one or a chosen PDF file) and how,
/// then the sheet of the character saved through the sheet manager of its game.
/// </summary>
public sealed class PdfDialogViewModel
{
    private readonly Character _character;
    private readonly IMessageDisplayer _messageDisplayer;
    private ISourceFileState _sourceFileState = new DefaultSourceFileState();

    public PdfDialogViewModel(Character character, IMessageDisplayer messageDisplayer)
    {
        _character = character;
        _messageDisplayer = messageDisplayer;
    }

    public bool SortTalentsByName { get; set; }

    public bool SaveChangeableData { get; set; } = true;

    public string ChosenSourceFileLabel => _sourceFileState.ChosenSourceFileLabel;

    public bool CanSaveSheet => _sourceFileState is not CustomSourceFileAwaitedState;

    public void UseDefaultFile() => _sourceFileState = _sourceFileState.BackToDefaultFile();

    public void UseCustomFile() => _sourceFileState = _sourceFileState.ReadyToAcceptCustomFile();

    public void ChooseCustomFile(string fileName) => _sourceFileState = _sourceFileState.CustomFileChosen(fileName);

    /// <returns>whether the sheet was saved (the user may give up choosing which specialities fit on it; an error writing it is shown)</returns>
    public async Task<bool> SaveCharacterSheetAsync()
    {
        try
        {
            return await PdfManagerFactory.GetInstance(new PdfManagerFullConfiguration(_character, new VerboseWarningAndErrorHandler(), SortTalentsByName,
                SaveChangeableData, _sourceFileState.ChosenSourceFileName)).SaveCharacterSheetAsync();
        }
        catch (Exception e)
        {
            _messageDisplayer.Display("The character sheet could not be saved: " + e.Message);
            return false;
        }
    }
}
