/*
 * Builds the powers tab on top of the paged, filtered panel base. The constructor asks the row
 * factory for one row per power in DataToShow, stores it in AllContentRowsWithKeys under that
 * power, and then calls SortFilterAndPrepareRows once, after every row exists.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CharacterManagementData.data.dto.power;
using GuiBaseClasses;
using GuiBaseClasses.filtering;
using GuiBaseClasses.viewModel;
using GuiBaseClasses.viewModel.filtering.groups;
using WH40kCharacterManager.gui.power.factory;

namespace WH40kCharacterManager.gui.power;

/// <summary>The powers tab: a row for each visible power, a page at a time, sorted and filtered.</summary>
public sealed class PowerPanel : PagedPanelWithFilters<StandalonePower, FilterGroupViewModel<StandalonePower>>
{
    // ReSharper disable once VirtualMemberCallInConstructor
    protected override string ElementName { get; } = "Powers";

    public PowerPanel(PagedPanelWithFiltersViewModel<StandalonePower> viewModel, IPowerRowFactory rowFactory,
        FiltersPanel<StandalonePower, FilterGroupViewModel<StandalonePower>> filtersPanel, int rowsPerPage,
        int initialSortOptionIndex, IReadOnlyList<string> additionalSortOptions)
        : base(viewModel, filtersPanel, rowsPerPage, initialSortOptionIndex, additionalSortOptions)
    {
        Name = "PowerPanel";
        // All rows are built in the constructor; the indexer assignment means a power met twice
        // keeps only the row made last for it.
        foreach (StandalonePower power in DataToShow)
        {
            AllContentRowsWithKeys[power] = rowFactory.GetPowerRow(power);
        }
        SortFilterAndPrepareRows();
    }
}
