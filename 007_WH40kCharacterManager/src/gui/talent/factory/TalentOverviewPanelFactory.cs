/*
 * Builds a paged, sortable, filterable talent overview panel from a fixed talent collection. Each
 * call wires a new filter event manager into both the aptitude filter panel factory and the view
 * model, so filter changes reach the data being paged. The comparers are static instances shared
 * by every panel.
 */
using System.Collections.Generic;
using CharacterData.logic.talent;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering;
using GuiBaseClasses.viewModel;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent;

namespace WH40kCharacterManager.gui.talent.factory;

public sealed class TalentOverviewPanelFactory : ITalentOverviewPanelFactory
{
    private const int InitialSorterIndex = 0;

    private static readonly TalentsNameComparer<StandaloneTalent> NameComparer = new TalentsNameComparer<StandaloneTalent>();
    private static readonly TalentsTierComparer TierComparer = new TalentsTierComparer();
    private static readonly TalentsAptitudeComparer AptitudeComparer = new TalentsAptitudeComparer();
    /// <summary>
    /// These labels line up with SortComparers positions 1 and 2 (tier, aptitudes). Position 0 is
    /// the name comparer, which InitialSorterIndex selects at start.
    /// </summary>
    private static readonly IReadOnlyList<string> AdditionalSortOptions = new[] { "Tier", "Aptitudes" };
    private static readonly IReadOnlyList<IComparer<StandaloneTalent>> SortComparers = new IComparer<StandaloneTalent>[] { NameComparer, TierComparer, AptitudeComparer };

    private readonly int _rowsPerPage;

    public TalentOverviewPanelFactory(int rowsPerPage)
    {
        _rowsPerPage = rowsPerPage;
    }

    public TalentOverviewPanel GetPanel(IReadOnlyCollection<StandaloneTalent> talents, IReadOnlyList<string> aptitudeNames)
    {
        // The same manager instance goes to the filter panel factory and the view model, which is
        // how filter events reach the view model.
        var filterManager = new AllFilterEventManager();
        var filterPanelFactory = new ExclusiveFiltersPanelFactory<StandaloneTalent>(filterManager,
                                                                                    new TalentOverviewFiltersSource(aptitudeNames));
        var viewModel = new PagedPanelWithFiltersViewModel<StandaloneTalent>(new StaticDataToFilterSource<StandaloneTalent>(talents),
                                                                             filterPanelFactory.GetViewModel(),
                                                                             filterManager,
                                                                             SortComparers,
                                                                             InitialSorterIndex);
        // The rows-per-page value comes from the constructor and is the same for every panel this
        // factory builds.
        return new TalentOverviewPanel(viewModel,
                                       filterPanelFactory.GetPanel(),
                                       _rowsPerPage,
                                       InitialSorterIndex,
                                       AdditionalSortOptions);
    }
}
