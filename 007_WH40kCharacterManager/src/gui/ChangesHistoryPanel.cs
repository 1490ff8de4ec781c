/*
 * Shows the view model's change history as a two-level tree, with one top-level node per change
 * set and its details as child nodes. The tree is filled when the panel loads and is cleared and
 * rebuilt each time the view model raises its refresh event. The panel owns the view model and
 * disposes it along with itself.
 */
using WH40kCharacterManager.viewModel;
using WH40kCharacterManager.logic.character.change;

namespace WH40kCharacterManager.gui;

public sealed partial class ChangesHistoryPanel : MainPanelBase
{
    private readonly ChangesHistoryViewModel _viewModel;

    public ChangesHistoryPanel(ChangesHistoryViewModel viewModel)
    {
        InitializeComponent();

        _viewModel = viewModel;

        // The Load handler also goes through the clear-then-show path, so the first fill and every
        // later refresh build the tree the same way.
        Load += ShowChangesHistoryAsync;
        _viewModel.ChangesHistoryNeedsRefresh += UpdateChangesHistoryAsync;
    }


    /// <summary>
    /// This is async void so it can serve directly as a handler for the view model's parameterless
    /// event. Clearing first stops nodes from earlier refreshes from piling up.
    /// </summary>
    private async void UpdateChangesHistoryAsync()
    {
        _changesTreeView?.Nodes.Clear();

        await ShowChangesHistoryAsync();
    }

    private void ShowChangesHistoryAsync(object? sender, EventArgs e) => UpdateChangesHistoryAsync();

    private async Task ShowChangesHistoryAsync()
    {
        var changeHistory = await _viewModel.GetHistoryChangesDescriptionAsync();

        foreach (var (entryLabel, entryDetails) in changeHistory)
        {
            ShowSingleChangeSetEntry(entryLabel, entryDetails);
        }
    }

    private void ShowSingleChangeSetEntry(string label, IReadOnlyList<string> details)
    {
        // Each label becomes a root node, and its detail strings become children in list order. A
        // change set with no details gives a childless node.
        var changeSetNode = _changesTreeView!.Nodes.Add(label);
        foreach (var detailsEntry in details)
        {
            changeSetNode.Nodes.Add(detailsEntry);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The view model is disposed here, so it must not be shared with anything that
            // outlives this panel.
            _viewModel.Dispose();

            components?.Dispose();
        }

        base.Dispose(disposing);
    }
}
