/*
 * Shows standalone talents as a paged, filterable and sortable list in a WinForms panel. The
 * constructor builds one row control per talent, keyed by that talent, and then has the base class
 * sort, filter and lay out the rows. The base calls back through HandleDescriptionRowIfNecessary
 * to put a shared description row on each page.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using GuiBaseClasses;
using GuiBaseClasses.filtering;
using GuiBaseClasses.viewModel;
using GuiBaseClasses.viewModel.filtering.groups;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.gui.talent;

public sealed class TalentOverviewPanel :
    PagedPanelWithFilters<StandaloneTalent, FilterGroupViewModel<StandaloneTalent>>
{
    private const int MinimumWidth = 710;
    
    private const int ConstPartOfHeight = 151;
    private const int RowHeight = 31;

    private readonly UserControl _descriptionRow = new TalentOverviewDescriptionRow();

    // ReSharper disable once VirtualMemberCallInConstructor
    protected override string ElementName { get; } = "Talents";

    #region constructors and disposing

    public TalentOverviewPanel(PagedPanelWithFiltersViewModel<StandaloneTalent> viewModel,
        FiltersPanel<StandaloneTalent, FilterGroupViewModel<StandaloneTalent>> filtersPanel, int rowsPerPage,
        int initialSortOptionIndex, IReadOnlyList<string> additionalSortOptions) : base(viewModel, filtersPanel,
        rowsPerPage, initialSortOptionIndex, additionalSortOptions)
    {
        InitializeComponent();
        // The minimum height counts one row more than rowsPerPage: with 10 rows per page it is 151
        // + 31 × 11 = 492.
        MinimumSize = new System.Drawing.Size(MinimumWidth, ConstPartOfHeight + RowHeight * (rowsPerPage + 1));
        foreach (StandaloneTalent talent in DataToShow)
        {
            // Every row must be registered before SortFilterAndPrepareRows runs, because that step
            // works on these rows.
            AllContentRowsWithKeys[talent] = new TalentOverviewRow(talent);
        }
        SortFilterAndPrepareRows();
    }

    #endregion

    protected override void HandleDescriptionRowIfNecessary()
    {
        // Position 0 places the single reused description row above the talent rows.
        AddSingleRowToPage(_descriptionRow, 0);
    }

    #region Component Designer generated code
    #pragma warning disable CA1068, CA1510, CA1861, IDE0060

    private System.ComponentModel.IContainer components;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        // 
        // TalentOverviewPanel
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSizeMode = AutoSizeMode.GrowAndShrink;
        Name = "TalentOverviewPanel";
        ResumeLayout(false);
        PerformLayout();
    }

    #pragma warning restore CA1068, CA1510, CA1861, IDE0060
    #endregion
}
