namespace WH40kCharacterManager.viewModel.pdf.state;

/// <summary>A custom PDF file is to be used but none has been chosen yet.</summary>
public sealed class CustomSourceFileAwaitedState : ISourceFileState
{
    public string ChosenSourceFileName => string.Empty;

    public string ChosenSourceFileLabel => "No PDF file chosen.";

    public ISourceFileState BackToDefaultFile() => new DefaultSourceFileState();

    public ISourceFileState ReadyToAcceptCustomFile() => this;

    public ISourceFileState CustomFileChosen(string chosenSourceFileName) => new CustomSourceFileChosenState(chosenSourceFileName);
}
