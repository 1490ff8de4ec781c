/*
 * Shows a fixed-size, scrollable one-column list of filter check boxes and passes their changes to
 * a group view model. The constructor builds the layout, subscribes ResetFilters to the view
 * model's SetFiltersRequested, then adds each check box as an auto-sized row in list order. A user
 * click runs NotifyFiltersActivity and then asks the view model to announce a filter change. A
 * programmatic reset only calls NotifyFiltersActivity.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.viewModel.filtering.groups;
using Microsoft.VisualStudio.Shell;

namespace GuiBaseClasses.filtering;

[ProvideToolboxControl("GuiBaseClasses.filtering.FilterGroupPanel", false)]
public class FilterGroupPanel<FilterTarget, ViewModelType> : UserControl
    where ViewModelType : FilterGroupViewModel<FilterTarget>
{
    private readonly IReadOnlyList<CheckBox> _filterBoxes;

    private IContainer? components;
    private TableLayoutPanel _mainPanel;

    protected ViewModelType ViewModel {get;}

    public FilterGroupPanel(IReadOnlyList<CheckBox> filterBoxes, ViewModelType viewModel)
    {
        InitializeComponent();
        // Removes the designer's row styles so the indexes returned by RowStyles.Add start at 0
        // and follow the box order.
        _mainPanel.RowStyles.Clear();

        ViewModel = viewModel;
        ViewModel.SetFiltersRequested += ResetFilters;

        _filterBoxes = filterBoxes;
        foreach (var filterBox in _filterBoxes)
        {
            AddFilterBoxToPanel(filterBox);
        }
    }

    private void AddFilterBoxToPanel(CheckBox filterBox)
    {
        filterBox.CheckedChanged += FilterCheckboxItemSelectedChanged;
        // RowStyles.Add returns the new style's index, which becomes the box's row; e.g. the third
        // box lands in row 2.
        var row = _mainPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        _mainPanel.Controls.Add(filterBox, 0, row);
    }

    protected bool IsAnyFilterCheckboxChecked()
    {
        return _filterBoxes.Any(checkbox => checkbox.Checked);
    }

    protected void ResetFilters(bool checkValue)
    {
        foreach (var filterBox in _filterBoxes)
        {
            // The handler is detached while Checked is set so that resetting N boxes does not fire
            // N filter-change notifications; activity is reported once after the loop.
            filterBox.CheckedChanged -= FilterCheckboxItemSelectedChanged;
            filterBox.Checked = checkValue;
            filterBox.CheckedChanged += FilterCheckboxItemSelectedChanged;
        }

        NotifyFiltersActivity();
    }

    private void FilterCheckboxItemSelectedChanged(object? sender, EventArgs e)
    {
        NotifyFiltersActivity();
        ViewModel.NotifyFilterChange();
    }

    /// <summary>
    /// Derived panels can override this, e.g. to query IsAnyFilterCheckboxChecked after each click
    /// or reset.
    /// </summary>
    protected virtual void NotifyFiltersActivity()
    { /*do nothing*/}

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The panel disposes the view model it was given, so the view model must not be used
            // after the panel is disposed.
            ViewModel.Dispose();

            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        _mainPanel = new TableLayoutPanel();
        SuspendLayout();

        _mainPanel.AutoScroll = true;
        _mainPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        _mainPanel.ColumnCount = 1;
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        _mainPanel.Dock = DockStyle.Fill;
        _mainPanel.Location = new System.Drawing.Point(0, 0);
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 1;
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 110F));
        _mainPanel.Size = new System.Drawing.Size(180, 110);
        _mainPanel.TabIndex = 1;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Controls.Add(_mainPanel);
        MaximumSize = new System.Drawing.Size(180, 110);
        MinimumSize = new System.Drawing.Size(180, 110);
        Name = "FilterGroupBase";
        Size = new System.Drawing.Size(180, 110);
        ResumeLayout(false);
    }
}
