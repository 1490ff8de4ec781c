namespace WH40kCharacterManager.viewModel.pdf.state;

/// <summary>The sheet is filled in the template the program ships for the character's game (no file name given).</summary>
public sealed class DefaultSourceFileState : ISourceFileState
{
    public string ChosenSourceFileName => string.Empty;

    public string ChosenSourceFileLabel => "Default character sheet";

    public ISourceFileState BackToDefaultFile() => this;

    public ISourceFileState ReadyToAcceptCustomFile() => new CustomSourceFileAwaitedState();

    public ISourceFileState CustomFileChosen(string chosenSourceFileName) => new CustomSourceFileChosenState(chosenSourceFileName);
}
