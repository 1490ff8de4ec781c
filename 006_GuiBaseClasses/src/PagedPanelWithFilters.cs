/*
 * Shows a filtered, sorted list of row controls a page at a time. The constructor builds the
 * layout, installs the filters panel and sort options, and subscribes to the view model so any
 * filter change rebuilds the list through SortFilterAndPrepareRows, which maps data to rows and
 * hands them to ShowPage. Dispose unsubscribes and disposes the view model and every row.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GuiBaseClasses.filtering;
using GuiBaseClasses.viewModel;
using GuiBaseClasses.viewModel.filtering.groups;

namespace GuiBaseClasses;

/// <summary>A list of rows shown a page at a time, sorted by the chosen option and narrowed by a filters panel.
/// Subclasses fill <see cref="AllContentRowsWithKeys"/> (a row for each element of <see cref="DataToShow"/>)
/// and then call <see cref="SortFilterAndPrepareRows"/>.</summary>
public abstract class PagedPanelWithFilters<FilterTarget, FilterGroupViewModel> : UserControl
    where FilterGroupViewModel : FilterGroupViewModel<FilterTarget>
{
    /// <summary>
    /// Always the first combo box item, so sort indexes given to SetSorter count Name as 0 and the
    /// additional options from 1.
    /// </summary>
    private const string FirstSortOption = "Name";

    private readonly PagedPanelWithFiltersViewModel<FilterTarget> _viewModel;
    private readonly int _rowsPerPage;
    private IReadOnlyList<UserControl> _rowsToShow = [];
    private int _pageIndex;

    private IContainer? components;
    private TableLayoutPanel _mainPanel;
    private FlowLayoutPanel _optionsPanel;
    private Label _sortLabel;
    private ComboBox _sortComboBox;
    private Button _resetFiltersButton;
    private Label _countLabel;
    private TableLayoutPanel _contentPanel;
    private FlowLayoutPanel _pagesPanel;
    private Button _previousPageButton;
    private Label _pageLabel;
    private Button _nextPageButton;

    protected abstract string ElementName { get; }

    protected IEnumerable<FilterTarget> DataToShow => _viewModel.DataToShow;

    /// <summary>
    /// Rows stay owned by this control: taking them off the page does not dispose them, Dispose
    /// does.
    /// </summary>
    protected Dictionary<FilterTarget, UserControl> AllContentRowsWithKeys { get; } = new();

    /// <summary>
    /// Ceiling division with a floor of 1: 25 rows at 10 per page give (25 + 9) / 10 = 3 pages, and
    /// 0 rows still give 1.
    /// </summary>
    private int PagesCount => Math.Max(1, (_rowsToShow.Count + _rowsPerPage - 1) / _rowsPerPage);

    protected PagedPanelWithFilters(PagedPanelWithFiltersViewModel<FilterTarget> viewModel,
        FiltersPanel<FilterTarget, FilterGroupViewModel> filtersPanel, int rowsPerPage, int initialSortOptionIndex,
        IReadOnlyList<string> additionalSortOptions)
    {
        InitializeComponent();
        _viewModel = viewModel;
        _rowsPerPage = rowsPerPage;

        // Row 0 of the main panel is left empty by InitializeComponent for this.
        _mainPanel.Controls.Add(filtersPanel, 0, 0);
        // ElementName is read during base construction, so a subclass override runs before that
        // subclass's constructor body and must not depend on it.
        _sortLabel.Text = $"Sort {ElementName} by:";
        _sortComboBox.Items.Add(FirstSortOption);
        _sortComboBox.Items.AddRange(additionalSortOptions.ToArray<object>());
        // Set before the SelectedIndexChanged subscription below, so the handler does not fire
        // here; the sorter is set directly instead and no rows are built yet.
        _sortComboBox.SelectedIndex = initialSortOptionIndex;
        _viewModel.SetSorter(initialSortOptionIndex);

        _sortComboBox.SelectedIndexChanged += HandleSortOptionChanged;
        _resetFiltersButton.Click += HandleResetFiltersClick;
        _previousPageButton.Click += HandlePreviousPageClick;
        _nextPageButton.Click += HandleNextPageClick;
        _viewModel.FilterChanged += SortFilterAndPrepareRows;
        _viewModel.AllFiltersAreInactive += HandleAllFiltersAreInactive;
        _viewModel.SomeFiltersAreActive += HandleSomeFiltersAreActive;
    }

    /// <summary>Filters and sorts the data again and shows the first page of the result.</summary>
    protected void SortFilterAndPrepareRows()
    {
        // Data without a row in the dictionary is dropped; the rest keeps the view model's order.
        _rowsToShow = _viewModel.GetFilteredAndSortedData()
            .Where(AllContentRowsWithKeys.ContainsKey)
            .Select(data => AllContentRowsWithKeys[data])
            .ToList();
        _countLabel.Text = $"{ElementName} shown: {_rowsToShow.Count}";
        _pageIndex = 0;
        ShowPage();
    }

    /// <summary>Called before the rows of a page are added; a subclass may put a heading row first.</summary>
    protected virtual void HandleDescriptionRowIfNecessary()
    { /*no description row*/ }

    protected void AddSingleRowToPage(Control row, int rowIndex)
    {
        _contentPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        // RowCount follows the style count, so each call grows the table by one auto-sized row.
        _contentPanel.RowCount = _contentPanel.RowStyles.Count;
        _contentPanel.Controls.Add(row, 0, rowIndex);
    }

    private void ShowPage()
    {
        _contentPanel.SuspendLayout();
        _contentPanel.AutoScrollPosition = System.Drawing.Point.Empty;
        // Clearing removes the previous page's rows without disposing them, so they can be shown
        // again later.
        _contentPanel.Controls.Clear();
        _contentPanel.RowStyles.Clear();
        _contentPanel.RowCount = 0;

        HandleDescriptionRowIfNecessary();
        // Counts rows the description hook added, so page rows start below them: with one heading
        // row, the first page row goes to row 1.
        var firstRowIndex = _contentPanel.Controls.Count;
        var pageRows = _rowsToShow.Skip(_pageIndex * _rowsPerPage).Take(_rowsPerPage).ToList();
        for (var i = 0; i < pageRows.Count; i++)
        {
            AddSingleRowToPage(pageRows[i], firstRowIndex + i);
        }

        _pageLabel.Text = $"Page {_pageIndex + 1} of {PagesCount}";
        _previousPageButton.Enabled = _pageIndex > 0;
        _nextPageButton.Enabled = _pageIndex < PagesCount - 1;
        _contentPanel.ResumeLayout();
        _contentPanel.PerformLayout(); // Mono sizes the scroll range before the layout places the rows: once more with them placed
    }

    private void HandleSortOptionChanged(object? sender, EventArgs e)
    {
        _viewModel.SetSorter(_sortComboBox.SelectedIndex);
        SortFilterAndPrepareRows();
    }

    private void HandleResetFiltersClick(object? sender, EventArgs e) => _viewModel.ResetFilters();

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

    private void HandleAllFiltersAreInactive() => _resetFiltersButton.Enabled = false;

    private void HandleSomeFiltersAreActive() => _resetFiltersButton.Enabled = true;

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            _viewModel.FilterChanged -= SortFilterAndPrepareRows;
            _viewModel.AllFiltersAreInactive -= HandleAllFiltersAreInactive;
            _viewModel.SomeFiltersAreActive -= HandleSomeFiltersAreActive;
            _viewModel.Dispose();
            // Rows off the current page are not child controls, so base.Dispose would not reach
            // them.
            foreach (var row in AllContentRowsWithKeys.Values)
            {
                row.Dispose();
            }

            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The main panel has four rows: the filters panel (added by the constructor), the options bar,
    /// the content area taking the remaining height, and the page buttons.
    /// </summary>
    private void InitializeComponent()
    {
        _mainPanel = new TableLayoutPanel();
        _optionsPanel = new FlowLayoutPanel();
        _sortLabel = new Label();
        _sortComboBox = new ComboBox();
        _resetFiltersButton = new Button();
        _countLabel = new Label();
        _contentPanel = new TableLayoutPanel();
        _pagesPanel = new FlowLayoutPanel();
        _previousPageButton = new Button();
        _pageLabel = new Label();
        _nextPageButton = new Button();
        SuspendLayout();

        _mainPanel.ColumnCount = 1;
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _mainPanel.Dock = DockStyle.Fill;
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 4;
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        _mainPanel.Controls.Add(_optionsPanel, 0, 1);
        _mainPanel.Controls.Add(_contentPanel, 0, 2);
        _mainPanel.Controls.Add(_pagesPanel, 0, 3);

        _optionsPanel.AutoSize = true;
        _optionsPanel.Dock = DockStyle.Fill;
        _optionsPanel.Name = "_optionsPanel";
        _optionsPanel.Controls.AddRange([_sortLabel, _sortComboBox, _resetFiltersButton, _countLabel]);

        _sortLabel.Anchor = AnchorStyles.Left;
        _sortLabel.AutoSize = true;
        _sortLabel.Font = ResourceManager.StandardFont;
        _sortLabel.Name = "_sortLabel";

        _sortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        _sortComboBox.Font = ResourceManager.StandardFont;
        _sortComboBox.Name = "_sortComboBox";
        _sortComboBox.Width = 120;

        _resetFiltersButton.AutoSize = true;
        _resetFiltersButton.Font = ResourceManager.StandardFont;
        _resetFiltersButton.Name = "_resetFiltersButton";
        _resetFiltersButton.Text = "Reset filters";

        _countLabel.Anchor = AnchorStyles.Left;
        _countLabel.AutoSize = true;
        _countLabel.Font = ResourceManager.StandardFont;
        _countLabel.Name = "_countLabel";

        _contentPanel.AutoScroll = true;
        _contentPanel.ColumnCount = 1;
        _contentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _contentPanel.Dock = DockStyle.Fill;
        _contentPanel.Name = "_contentPanel";

        _pagesPanel.Anchor = AnchorStyles.None;
        _pagesPanel.AutoSize = true;
        _pagesPanel.Name = "_pagesPanel";
        _pagesPanel.Controls.AddRange([_previousPageButton, _pageLabel, _nextPageButton]);

        _previousPageButton.Name = "_previousPageButton";
        _previousPageButton.Text = "<";
        _previousPageButton.Width = 40;

        _pageLabel.Anchor = AnchorStyles.Left;
        _pageLabel.AutoSize = true;
        _pageLabel.Font = ResourceManager.StandardFont;
        _pageLabel.Name = "_pageLabel";

        _nextPageButton.Name = "_nextPageButton";
        _nextPageButton.Text = ">";
        _nextPageButton.Width = 40;

        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(_mainPanel);
        Name = "PagedPanelWithFilters";
        Size = new System.Drawing.Size(700, 500);
        ResumeLayout(false);
        PerformLayout();
    }
}
