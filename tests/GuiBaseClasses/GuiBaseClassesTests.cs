/*
 * Exercises the filtering and paging base classes on the numbers 1 to 9 with an ascending and a
 * descending comparer. Standard filter groups are boxes of named predicates, while exclusive
 * groups are lists of string options read by one predicate. Both kinds are built by their panel
 * factories and drive a shared paged view model through one event manager. A minimal paged panel
 * subclass shows one row per number, named after the number, so a page's contents can be read back
 * from the control names.
 */
using System.Windows.Forms;
using GuiBaseClasses;
using GuiBaseClasses.filtering;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.model.filtering;
using GuiBaseClasses.viewModel;
using GuiBaseClasses.viewModel.filtering.groups;
using Xunit;
using static WH40kCharacterManager.Tests.ControlTree;

namespace WH40kCharacterManager.Tests;

public sealed class GuiBaseClassesTests
{
    /// <summary>
    /// Every view model built here filters and sorts this same static list.
    /// </summary>
    private static readonly int[] Numbers = [1, 2, 3, 4, 5, 6, 7, 8, 9];
    /// <summary>
    /// Index 0 sorts ascending and index 1 sorts descending, since b - a inverts the order for
    /// these small values.
    /// </summary>
    private static readonly IComparer<int>[] Sorters = [Comparer<int>.Default, Comparer<int>.Create((a, b) => b - a)];

    [Fact]
    public void StandardFiltersKeepWhatEveryGroupAcceptsAndResetShowsAllAgain()
    {
        var events = new AllFilterEventManager();
        var factory = new StandardFiltersPanelFactory<int>(events, new StandardSource());
        var viewModel = ViewModel(events, factory.GetViewModel());
        using var filters = factory.GetPanel();

        // A group keeps an item that any of its checked boxes accepts, and an item must pass every
        // group. Unchecking Odd leaves only Even, unchecking Big leaves only Small, so 2 and 4
        // remain.
        Box(filters, "Odd").Checked = false;
        Box(filters, "Big").Checked = false;
        Assert.Equal([2, 4], viewModel.GetFilteredAndSortedData());

        // All nine numbers are shown again after the reset.
        viewModel.ResetFilters();
        Assert.Equal(Numbers, viewModel.GetFilteredAndSortedData());
    }

    [Fact]
    public void ExclusiveFiltersKeepWhatAnyChosenOptionAcceptsAndAnEmptiedGroupStopsFiltering()
    {
        var events = new AllFilterEventManager();
        var factory = new ExclusiveFiltersPanelFactory<int>(events, new ExclusiveSource());
        var viewModel = ViewModel(events, factory.GetViewModel());
        using var filters = factory.GetPanel();

        // With only 3 chosen in the divisor group and nothing in the equality group, the numbers
        // divisible by 3 remain: 3, 6, 9.
        Box(filters, "3").Checked = true;
        Assert.Equal([3, 6, 9], viewModel.GetFilteredAndSortedData());
        Box(filters, "7").Checked = true;
        Box(filters, "4").Checked = true;
        // Once each group has a choice, the results join: 3 or 4 divides 3, 4, 6, 8, 9, and 7
        // equals 7.
        Assert.Equal([3, 4, 6, 7, 8, 9], viewModel.GetFilteredAndSortedData());

        // The divisor group is now empty and stops filtering, so only the equality group's 7
        // remains.
        Box(filters, "3").Checked = false;
        Box(filters, "4").Checked = false;
        Assert.Equal([7], viewModel.GetFilteredAndSortedData());
        // With no option chosen in either group, nothing is filtered.
        Box(filters, "7").Checked = false;
        Assert.Equal(Numbers, viewModel.GetFilteredAndSortedData());
    }

    [Fact]
    public void PagedPanelShowsOnePageAtATimeAndSortingStartsAgainAtTheFirstPage()
    {
        var events = new AllFilterEventManager();
        var factory = new StandardFiltersPanelFactory<int>(events, new StandardSource());
        // At four rows per page, the nine numbers fill pages of 1–4, 5–8 and 9.
        using var panel = new NumbersPanel(ViewModel(events, factory.GetViewModel()), factory.GetPanel(), 4);
        // Find searches every nested child by control name.
        var next = (Button)panel.Controls.Find("_nextPageButton", true).Single();

        Assert.Equal([1, 2, 3, 4], PageRows(panel));
        // Two clicks reach the third page, which holds only 9 and has no next page.
        next.PerformClick();
        next.PerformClick();
        Assert.Equal([9], PageRows(panel));
        Assert.False(next.Enabled);

        ((ComboBox)panel.Controls.Find("_sortComboBox", true).Single()).SelectedIndex = 1;
        // Index 1 selects the descending comparer, and the panel goes back to its first page: 9,
        // 8, 7, 6.
        Assert.Equal([9, 8, 7, 6], PageRows(panel));
        Box(panel, "Big").Checked = false;
        // Without Big, the numbers 1 to 4 fit on a single page, still in descending order.
        Assert.Equal([4, 3, 2, 1], PageRows(panel));
        Assert.Equal("Page 1 of 1", panel.Controls.Find("_pageLabel", true).Single().Text);
    }

    /// <summary>
    /// Builds the paged view model over the static Numbers with both sorters, starting from sorter
    /// 0.
    /// </summary>
    private static PagedPanelWithFiltersViewModel<int> ViewModel(AllFilterEventManager events,
        GuiBaseClasses.viewModel.filtering.FiltersViewModel<int> filters)
        => new(new StaticDataToFilterSource<int>(Numbers), filters, events, Sorters, 0);

    /// <summary>
    /// Throws unless exactly one check box under root carries this text.
    /// </summary>
    private static CheckBox Box(Control root, string text)
        => Descendants(root).OfType<CheckBox>().Single(c => c.Text == text);

    /// <summary>
    /// Reads the current page back as numbers, since NumbersPanel names each row after its number.
    /// </summary>
    private static int[] PageRows(Control panel) => panel.Controls.Find("_contentPanel", true).Single().Controls
        .Cast<Control>().Select(c => int.Parse(c.Name)).ToArray();

    private sealed class StandardSource : IStandardFiltersDefinitionSource<int>
    {
        /// <summary>
        /// Two groups: Even or Odd, and Small (below 5) or Big (5 and up).
        /// </summary>
        public IEnumerable<IEnumerable<StandardFilterDefinition<int>>> GetFilterGroupDefinitions() =>
        [
            [new("Even", n => n % 2 == 0), new("Odd", n => n % 2 == 1)],
            [new("Small", n => n < 5), new("Big", n => n >= 5)]
        ];
    }

    private sealed class ExclusiveSource : IExclusiveFiltersDefinitionSource<int>
    {
        /// <summary>
        /// Each group has a label, a predicate over a number and the chosen option strings, and the
        /// options it offers.
        /// </summary>
        public IEnumerable<ExclusiveFilterDefinition<int>> GetFilterGroupDefinitions() =>
        [
            new("Divisible by any of:", (n, options) => options.Any(o => n % int.Parse(o) == 0), ["3", "4"]),
            new("Equal to any of:", (n, options) => options.Contains(n.ToString()), ["5", "7"])
        ];
    }

    /// <summary>
    /// Registers one row for each number in the data before the first page is built.
    /// </summary>
    private sealed class NumbersPanel : PagedPanelWithFilters<int, FilterGroupViewModel<int>>
    {
        protected override string ElementName { get; } = "Numbers";

        public NumbersPanel(PagedPanelWithFiltersViewModel<int> viewModel,
            FiltersPanel<int, FilterGroupViewModel<int>> filtersPanel, int rowsPerPage)
            : base(viewModel, filtersPanel, rowsPerPage, 0, ["Descending"])
        {
            // Each row is an empty UserControl whose Name holds the number, which is what PageRows
            // parses.
            foreach (var number in DataToShow)
            {
                AllContentRowsWithKeys[number] = new UserControl { Name = number.ToString() };
            }

            // This runs once the dictionary holds a row for every number.
            SortFilterAndPrepareRows();
        }
    }
}
