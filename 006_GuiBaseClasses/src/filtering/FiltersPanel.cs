/*
 * Lays out filter group panels side by side in an auto-sizing table that grows by adding columns.
 * Both internal constructors first run the private one, which builds the table, clears its column
 * styles and stores the view model. They then add each group in list order. A named group is
 * placed after a label in its own column. Disposing the panel also disposes the filters view model
 * it was given.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.viewModel.filtering;
using GuiBaseClasses.viewModel.filtering.groups;
using Microsoft.VisualStudio.Shell;

namespace GuiBaseClasses.filtering;

[ProvideToolboxControl("GuiBaseClasses.filtering.FiltersPanel", false)]
public sealed class FiltersPanel<FilterTarget, FilterGroupViewModel> : UserControl
    where FilterGroupViewModel : FilterGroupViewModel<FilterTarget>
{
    private readonly FiltersViewModel<FilterTarget> _viewModel;

    private IContainer? components;
    protected TableLayoutPanel _mainPanel;

    internal FiltersPanel(
        FiltersViewModel<FilterTarget> viewModel,
        IReadOnlyList<KeyValuePair<string, FilterGroupPanel<FilterTarget, FilterGroupViewModel>>> filterGroupsWithNames) : this(viewModel)
    {
        foreach (var groupNamePair in filterGroupsWithNames)
        {
            AddFilterGroupWithName(groupNamePair.Value, groupNamePair.Key);
        }
    }

    internal FiltersPanel(
        FiltersViewModel<FilterTarget> viewModel,
        IReadOnlyList<FilterGroupPanel<FilterTarget, FilterGroupViewModel>> filterGroups) : this(viewModel)
    {
        foreach (var group in filterGroups)
        {
            AddFilterGroup(group);
        }
    }

    private FiltersPanel(FiltersViewModel<FilterTarget> viewModel)
    {
        InitializeComponent();
        // With one row and AddColumns growth, each Controls.Add call lands in the next column, so
        // every added control needs its own column style.
        _mainPanel.ColumnStyles.Clear();
        _viewModel = viewModel;
    }

    private void AddFilterGroupWithName(
        FilterGroupPanel<FilterTarget, FilterGroupViewModel> filterGroup,
        string filterName)
    {
        // A named group takes two auto-size columns, one for the label and one for the group; e.g.
        // three named groups produce six columns.
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        _mainPanel.Controls.Add(new Label
        {
            Text = filterName,
            Anchor = AnchorStyles.None,
            AutoSize = false,
            Height = 80
        });
        AddFilterGroup(filterGroup);
    }

    private void AddFilterGroup(FilterGroupPanel<FilterTarget, FilterGroupViewModel> filterGroup)
    {
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
        _mainPanel.Controls.Add(filterGroup);
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The panel owns the view model it was given and disposes it together with itself.
            _viewModel.Dispose();

            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        _mainPanel = new TableLayoutPanel();
        SuspendLayout();

        _mainPanel.AutoSize = true;
        _mainPanel.ColumnCount = 1;
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        _mainPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
        _mainPanel.Dock = DockStyle.Fill;
        _mainPanel.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
        _mainPanel.Location = new System.Drawing.Point(0, 0);
        _mainPanel.Name = "_mainPanel";
        _mainPanel.RowCount = 1;
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        _mainPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
        _mainPanel.Size = new System.Drawing.Size(0, 0);
        _mainPanel.TabIndex = 0;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Controls.Add(_mainPanel);
        Name = "FilterManager";
        Size = new System.Drawing.Size(0, 0);
        ResumeLayout(false);
        PerformLayout();
    }
}
