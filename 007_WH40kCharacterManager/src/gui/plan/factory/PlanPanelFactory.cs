/*
 * Builds the plan tab by pairing a PlanViewModel, which holds the sort comparers, with a PlanPanel
 * that builds its rows through a PlanRowFactory. Rows per page come from the core settings on each
 * call.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using WH40kCharacterManager.data.plans;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.viewModel.plans;

namespace WH40kCharacterManager.gui.plan.factory;

public sealed class PlanPanelFactory(
    CharacterContext characterContext,
    ICostAndRequirementsContext costAndRequirementsContext,
    PlanEventManager planEventManager,
    ICoreSettingsRepository coreSettingsRepository) : ITabContentFactory {
    /// <summary>
    /// Each call creates a new view model, panel and row factory, while the comparers are static
    /// and shared.
    /// </summary>
    public UserControl GetTabContent()
    {
        PlanViewModel viewModel = new PlanViewModel(costAndRequirementsContext.PlanManager,
            SortComparers, InitialSorterIndex, planEventManager);
        return new PlanPanel(viewModel,
            new PlanRowFactory(characterContext.CharacterChangeEventManager, planEventManager, characterContext.RequirementsDataSource),
            coreSettingsRepository.GetCoreSettings().RowsPerPage, InitialSorterIndex, AdditionalSortOptions);
    }
    
    /// <summary>
    /// Index 2 selects PriorityComparer, so plans start out sorted by priority; the view model and
    /// the panel both receive it, so they agree.
    /// </summary>
    private const int InitialSorterIndex = 2;
    private static readonly PlansNameComparer            NameComparer        = new PlansNameComparer();
    private static readonly PlansCostComparer            CostComparer        = new PlansCostComparer();
    private static readonly PlansPriorityComparer        PriorityComparer    = new PlansPriorityComparer();
    /// <summary>
    /// These labels match the cost and priority comparers in order; the name comparer at index 0
    /// has no entry here.
    /// </summary>
    private static readonly IReadOnlyList<string>        AdditionalSortOptions = ["Cost", "Priority"];
    private static readonly IReadOnlyList<IComparer<IPlan>> SortComparers =
    [
        NameComparer,
        CostComparer,
        PriorityComparer
    ];
}
