/*
 * The plan panel creates a row once for each plan and keeps it in a dictionary. It shows only the
 * current page of those rows, in the order given by the view model's Sort. Plan added or removed
 * events add or dispose rows and then re-sort. Sort option changes, sort requests and page buttons
 * redraw from the cached rows without recreating them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.gui.plan.factory;
using WH40kCharacterManager.viewModel.plans;

namespace WH40kCharacterManager.gui.plan;

/// <summary>The plans tab: a row for each plan, a page at a time, in the chosen order.</summary>
public sealed partial class PlanPanel : UserControl
{
    /// <summary>
    /// Always sort option 0. The additional options follow it, so SetSorter receives indices that
    /// count this entry.
    /// </summary>
    private const string FirstSortOption = "Name";

    private readonly PlanViewModel _viewModel;
    private readonly IPlanRowFactory _rowFactory;
    private readonly int _rowsPerPage;
    /// <summary>
    /// Every row lives here for as long as its plan is shown. Paging only moves rows in and out of
    /// the content panel.
    /// </summary>
    private readonly Dictionary<IPlan, PlanTableRow> _rows = new();
    private IReadOnlyList<IPlan> _sortedPlans = [];
    /// <summary>
    /// Zero-based. Kept within 0 to PagesCount - 1 by every method that changes it.
    /// </summary>
    private int _pageIndex;

    public PlanPanel(PlanViewModel viewModel, IPlanRowFactory rowFactory, int rowsPerPage, int initialSortOptionIndex,
        IReadOnlyList<string> additionalSortOptions)
    {
        InitializeComponent();
        _viewModel = viewModel;
        _rowFactory = rowFactory;
        _rowsPerPage = rowsPerPage;

        _sortComboBox.Items.Add(FirstSortOption);
        _sortComboBox.Items.AddRange(additionalSortOptions.ToArray<object>());
        // Set before the handler is attached below, so the initial selection does not call
        // SetSorter.
        _sortComboBox.SelectedIndex = initialSortOptionIndex;
        foreach (IPlan plan in _viewModel.Plans)
        {
            _rows[plan] = _rowFactory.GetPlanRow(plan);
        }
        SortAndShowRows();

        _sortComboBox.SelectedIndexChanged += HandleSortOptionChanged;
        _viewModel.PlanAdded += HandlePlanAdded;
        _viewModel.PlanRemoved += HandlePlanRemoved;
        _viewModel.SortRequested += SortAndShowRows;
    }

    /// <summary>
    /// Ceiling division with a floor of one page, and rowsPerPage must be above zero. For example,
    /// 25 plans at 10 per page gives (25 + 9) / 10 = 3 pages, and 0 plans gives 0, raised to 1.
    /// </summary>
    private int PagesCount => Math.Max(1, (_sortedPlans.Count + _rowsPerPage - 1) / _rowsPerPage);

    private void SortAndShowRows()
    {
        _sortedPlans = _viewModel.Sort(_rows.Keys);
        _countLabel.Text = $"Plans: {_sortedPlans.Count}";
        // Pulls the page back when plans were removed. On page index 2 with 20 plans left at 10
        // per page, PagesCount is 2, so the index becomes 1.
        _pageIndex = Math.Min(_pageIndex, PagesCount - 1);
        ShowPage();
    }

    private void ShowPage()
    {
        // Layout is suspended while the rows are swapped, and resumed at the end.
        _contentPanel.SuspendLayout();
        // Clearing removes the previous page's rows from the panel but does not dispose them. They
        // stay in _rows for later pages.
        _contentPanel.Controls.Clear();
        _contentPanel.RowStyles.Clear();
        // For page index 1 at 10 per page, this takes plans 10 to 19 of the sorted list. The last
        // page may hold fewer.
        List<IPlan> pagePlans = _sortedPlans.Skip(_pageIndex * _rowsPerPage).Take(_rowsPerPage).ToList();
        _contentPanel.RowCount = pagePlans.Count;
        for (int i = 0; i < pagePlans.Count; i++)
        {
            _contentPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _contentPanel.Controls.Add(_rows[pagePlans[i]], 0, i);
        }
        _pageLabel.Text = $"Page {_pageIndex + 1} of {PagesCount}";
        _previousPageButton.Enabled = _pageIndex > 0;
        _nextPageButton.Enabled = _pageIndex < PagesCount - 1;
        _contentPanel.ResumeLayout();
    }

    private void HandlePlanAdded(IPlan addedPlan)
    {
        if (_rows.ContainsKey(addedPlan))
            return; // registered again by a new powers tab: its row is there already

        _rows[addedPlan] = _rowFactory.GetPlanRow(addedPlan);
        SortAndShowRows();
    }

    private void HandlePlanRemoved(IPlan removedPlan)
    {
        if (_rows.TryGetValue(removedPlan, out PlanTableRow? row))
        {
            _rows.Remove(removedPlan);
            row.Dispose();
        }
        // Re-sorts and redraws even when the plan had no row.
        SortAndShowRows();
    }

    private void HandleSortOptionChanged(object? sender, EventArgs e)
    {
        _viewModel.SetSorter(_sortComboBox.SelectedIndex);
        SortAndShowRows();
    }

    private void HandlePreviousPageClick(object? sender, EventArgs e)
    {
        _pageIndex = Math.Max(0, _pageIndex - 1);
        ShowPage();
    }

    private void HandleNextPageClick(object? sender, EventArgs e)
    {
        _pageIndex = Math.Min(PagesCount - 1, _pageIndex + 1);
        ShowPage();
    }

    /// <summary>
    /// Rows off the current page are not child controls, so the loop disposes every cached row
    /// itself. The view model is disposed here too, after its events are released.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _viewModel.PlanAdded -= HandlePlanAdded;
            _viewModel.PlanRemoved -= HandlePlanRemoved;
            _viewModel.SortRequested -= SortAndShowRows;
            _viewModel.Dispose();
            foreach (PlanTableRow row in _rows.Values)
            {
                row.Dispose();
            }
            components?.Dispose();
        }
        base.Dispose(disposing);
    }
}
