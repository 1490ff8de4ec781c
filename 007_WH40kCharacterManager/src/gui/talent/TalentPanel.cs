/*
 * Keeps a paged, filterable list of talent rows keyed by talent, and adds a row whenever the
 * specialist-talent publisher raises a new talent. The constructor builds a row for each talent in
 * DataToShow, subscribes to the publisher and then sorts, filters and prepares the rows once. Each
 * new talent gets its row and the same sort, filter and prepare pass, so the new row goes through
 * the current filters and sorting like the others.
 */
using GuiBaseClasses;
using GuiBaseClasses.filtering;
using GuiBaseClasses.viewModel;
using GuiBaseClasses.viewModel.filtering.groups;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.gui.talent.factory;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.gui.talent;

/// <summary>The talents tab: a row for each talent of the character's sets (and each speciality of the character's
/// specialist talents), a page at a time; a speciality entered in a specialist row gets its own row.</summary>
public sealed class TalentPanel : PagedPanelWithFilters<ITalentWithRequirementsAndAptitudes, FilterGroupViewModel<ITalentWithRequirementsAndAptitudes>>
{
    private readonly ISpecialistTalentEventsPublisher _talentEventsPublisher;
    /// <summary>
    /// Builds the row control for each talent, both at start and for each talent requested later.
    /// </summary>
    private readonly ITalentRowFactory _rowFactory;

    protected override string ElementName => "Talents";

    public TalentPanel(PagedPanelWithFiltersViewModel<ITalentWithRequirementsAndAptitudes> viewModel,
        FiltersPanel<ITalentWithRequirementsAndAptitudes, FilterGroupViewModel<ITalentWithRequirementsAndAptitudes>> filtersPanel, int rowsPerPage,
        int initialSortOptionIndex, IReadOnlyList<string> additionalSortOptions,
        ISpecialistTalentEventsPublisher talentEventsPublisher, ITalentRowFactory rowFactory)
        : base(viewModel, filtersPanel, rowsPerPage, initialSortOptionIndex, additionalSortOptions)
    {
        _talentEventsPublisher = talentEventsPublisher;
        _rowFactory = rowFactory;
        foreach (ITalentWithRequirementsAndAptitudes talent in DataToShow)
        {
            AllContentRowsWithKeys[talent] = _rowFactory.GetTalentRow(talent);
        }
        _talentEventsPublisher.NewSpecialistTalentRequested += HandleNewSpecialistTalentRequested;
        // Runs only after every starting row exists, so the rows are sorted, filtered and prepared
        // in one pass instead of once per talent.
        SortFilterAndPrepareRows();
    }

    private void HandleNewSpecialistTalentRequested(ITalentWithRequirementsAndAptitudes talent)
    {
        AllContentRowsWithKeys[talent] = _rowFactory.GetTalentRow(talent);
        // Without this pass the new row would stay in the collection but would not be placed among
        // the shown rows until something else resorted them.
        SortFilterAndPrepareRows();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Unsubscribing stops the publisher from holding the disposed panel and calling it
            // with later talents.
            _talentEventsPublisher.NewSpecialistTalentRequested -= HandleNewSpecialistTalentRequested;
        }
        base.Dispose(disposing);
    }
}
