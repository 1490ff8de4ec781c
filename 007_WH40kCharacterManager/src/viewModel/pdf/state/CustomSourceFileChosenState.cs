/*
 * The sheet export reaches this state once the user picks a custom PDF. It keeps the full path for
 * filling in the sheet and shows only the file name as the label. Asking for a custom file again
 * keeps this choice, while choosing another file creates a new state.
 */
namespace WH40kCharacterManager.viewModel.pdf.state;

/// <summary>The sheet is filled in the PDF file the user chose.</summary>
public sealed class CustomSourceFileChosenState : ISourceFileState
{
    public CustomSourceFileChosenState(string chosenSourceFileName) => ChosenSourceFileName = chosenSourceFileName;

    public string ChosenSourceFileName { get; }

    /// <summary>
    /// Example: a path ending in "sheets/custom.pdf" is labelled "custom.pdf".
    /// </summary>
    public string ChosenSourceFileLabel => Path.GetFileName(ChosenSourceFileName);

    public ISourceFileState BackToDefaultFile() => new DefaultSourceFileState();

    public ISourceFileState ReadyToAcceptCustomFile() => this;

    public ISourceFileState CustomFileChosen(string chosenSourceFileName) => new CustomSourceFileChosenState(chosenSourceFileName);
}
