/*
 * Builds the skills tab on the paged, filtered panel base and lets it grow later. The constructor
 * makes one row per skill in DataToShow through the row factory, keyed by the skill, then
 * subscribes to new-specialist-skill requests before the first sort. Each request adds one more
 * row and runs SortFilterAndPrepareRows again, so the new row is placed by the same sort and
 * filters as the rest. The subscription is removed on Dispose.
 */
using GuiBaseClasses;
using GuiBaseClasses.filtering;
using GuiBaseClasses.viewModel;
using GuiBaseClasses.viewModel.filtering.groups;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.gui.skill.factory;
using WH40kCharacterManager.logic.skill.events;

namespace WH40kCharacterManager.gui.skill;

/// <summary>The skills tab: a row for each skill (and each speciality of the character's specialist skills),
/// a page at a time; a speciality entered in a specialist row gets its own row.</summary>
public sealed class SkillPanel : PagedPanelWithFilters<ISkillWithAptitudes, FilterGroupViewModel<ISkillWithAptitudes>>
{
    private readonly ISpecialistSkillEventsPublisher _skillEventsPublisher;
    /// <summary>
    /// Kept past the constructor because rows are also created for skills requested later.
    /// </summary>
    private readonly ISkillRowFactory _rowFactory;

    protected override string ElementName => "Skills";

    public SkillPanel(PagedPanelWithFiltersViewModel<ISkillWithAptitudes> viewModel,
        FiltersPanel<ISkillWithAptitudes, FilterGroupViewModel<ISkillWithAptitudes>> filtersPanel, int rowsPerPage,
        int initialSortOptionIndex, IReadOnlyList<string> additionalSortOptions,
        ISpecialistSkillEventsPublisher skillEventsPublisher, ISkillRowFactory rowFactory)
        : base(viewModel, filtersPanel, rowsPerPage, initialSortOptionIndex, additionalSortOptions)
    {
        _skillEventsPublisher = skillEventsPublisher;
        _rowFactory = rowFactory;
        foreach (ISkillWithAptitudes skill in DataToShow)
        {
            AllContentRowsWithKeys[skill] = _rowFactory.GetSkillRow(skill);
        }
        _skillEventsPublisher.NewSpecialistSkillRequested += HandleNewSpecialistSkillRequested;
        SortFilterAndPrepareRows();
    }

    private void HandleNewSpecialistSkillRequested(ISkillWithAptitudes skill)
    {
        // The indexer assignment replaces the row of a skill that is already a key instead of
        // throwing as Add would.
        AllContentRowsWithKeys[skill] = _rowFactory.GetSkillRow(skill);
        // The whole row set is sorted and filtered again for every added skill.
        SortFilterAndPrepareRows();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // Removes the only publisher subscription this panel made.
            _skillEventsPublisher.NewSpecialistSkillRequested -= HandleNewSpecialistSkillRequested;
        }
        base.Dispose(disposing);
    }
}
