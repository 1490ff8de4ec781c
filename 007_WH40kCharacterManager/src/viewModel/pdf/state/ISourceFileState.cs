namespace WH40kCharacterManager.viewModel.pdf.state;

public interface ISourceFileState
{
    // public const string NoCustomFileChosenText = "No PDF file chosen."; (net48 lacks interface static members; nothing reads it)
    string ChosenSourceFileName { get; }
    string ChosenSourceFileLabel { get; }
    /// <summary>
    /// Each transition returns the next state; reassign it, because the receiver may be stale.
    /// </summary>
    ISourceFileState BackToDefaultFile();
    ISourceFileState ReadyToAcceptCustomFile();
    ISourceFileState CustomFileChosen(string chosenSourceFileName);
}
