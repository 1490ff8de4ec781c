/*
 * Creates one table row control per talent and picks one of three row kinds. A specialist talent
 * with no speciality yet gets a speciality row, and any other talent gets a standard row, or a
 * multiple-talent row when IsMultiple is set. Standard and multiple rows share a view model built
 * from the character's own copy of the talent, or from a new copy when the character lacks it,
 * plus addition and plan states chosen from that copy.
 */
using System.Drawing;
using System.Windows.Forms;
using CharacterData.data.dto.talent;
using CharacterData.logic.talent;
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.plan;
using WH40kCharacterManager.logic.talent;
using WH40kCharacterManager.logic.talent.events;
using WH40kCharacterManager.logic.talent.state.addition;
using WH40kCharacterManager.logic.talent.state.plans;
using WH40kCharacterManager.message;
using WH40kCharacterManager.viewModel.talents;
using ExtendedCharacterTalent = WH40kCharacterManager.data.dto.talent.ExtendedCharacterTalent;

namespace WH40kCharacterManager.gui.talent.factory;

public sealed class TalentRowFactory : ITalentRowFactory
{
    private readonly Character _character;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly TalentXpManager _xpManager;
    private readonly ITalentSetCostAndRequirementsManager _costAndRequirementsManager;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;
    private readonly ISpecialistTalentEventsNotifier _specialistEventsNotifier;
    private readonly IPlanEventManager _planEventManager;
    private readonly IMessageDisplayer _messageDisplayer;

    public TalentRowFactory(CharacterContext context,
                            ITalentSetCostAndRequirementsManager costAndRequirementsManager,
                            IPlanEventManager planEventManager,
                            ISpecialistTalentEventsNotifier specialistEventsNotifier,
                            IMessageDisplayer messageDisplayer)
    {
        _character = context.CurrentCharacter;
        _requirementsDataSource = context.RequirementsDataSource;
        // Built here from the context's requirements data source and used only to pick each row's
        // colour.
        _xpManager = new TalentXpManager(context.RequirementsDataSource);
        _costAndRequirementsManager = costAndRequirementsManager;
        _characterChangeEventManager = context.CharacterChangeEventManager;
        _specialistEventsNotifier = specialistEventsNotifier;
        _planEventManager = planEventManager;
        _messageDisplayer = messageDisplayer;
    }

    public UserControl GetTalentRow(ITalentWithRequirementsAndAptitudes talent)
    {
        // The colour is computed before the row kind is chosen, so every kind is coloured the same
        // way.
        var rowColor = _xpManager.GetDrawingColor(talent);

        // A specialist talent whose speciality is already set takes the standard or multiple path
        // below, not the speciality row.
        if (talent?.IsSpecialist == true && talent.Speciality == null)
        {
            return GetSpecialityRow(talent, rowColor);
        }

        if (!talent.IsMultiple)
        {
            return GetStandardTalentRow(talent, rowColor);
        }

        return GetMultipleTalentRow(talent, rowColor);
    }

    private MultipleTalentTableRow GetMultipleTalentRow(ITalentWithRequirementsAndAptitudes talent, Color rowColor)
    {
        // A new event manager for each row is handed to both its view model and the row itself,
        // tying the two together without linking rows to each other.
        var talentEventManager = new TalentEventManager();
        var viewModel = GetRowViewModel(talent, talentEventManager);
        var row = new MultipleTalentTableRow(viewModel,
                                             _costAndRequirementsManager.RequirementsProviderFactory,
                                             talentEventManager,
                                             rowColor);
        row.PlanSortRequested += _planEventManager.NotifyPlanSortRequested;
        return row;
    }

    private TalentTableRow GetStandardTalentRow(ITalentWithRequirementsAndAptitudes talent, Color rowColor)
    {
        var talentEventManager = new TalentEventManager();
        var viewModel = GetRowViewModel(talent, talentEventManager);
        var row = new TalentTableRow(viewModel,
                                     _costAndRequirementsManager.RequirementsProviderFactory,
                                     talentEventManager,
                                     rowColor);
        row.PlanSortRequested += _planEventManager.NotifyPlanSortRequested;
        return row;
    }

    private CharacterTalentRowViewModel GetRowViewModel(ITalentWithRequirementsAndAptitudes talent,
                                                        TalentEventManager talentEventManager)
    {
        // The character's talent is looked up by id and speciality. Whether it was found is
        // captured before ??= replaces a null with a new talent, because the addition state
        // depends on it.
        var extendedCharacterTalent = _character.GetTalentById(talent.TalentId, talent.Speciality);
        var hasCharacterTalent = extendedCharacterTalent != null;
        extendedCharacterTalent ??= talent.CreateCharacterTalent(null);
        var selectableTalent = new TalentWithXpCost<ExtendedCharacterTalent>(extendedCharacterTalent, _requirementsDataSource);
        var additionState = GetAdditionState(extendedCharacterTalent, hasCharacterTalent);
        // Each row gets its own plans state context, wrapping the plan manager and the message
        // displayer.
        var plansStateContext = new TalentPlansStateContext(_costAndRequirementsManager.PlanManager, _messageDisplayer);
        var planState = GetPlanState(extendedCharacterTalent, selectableTalent, plansStateContext);
        return new CharacterTalentRowViewModel(selectableTalent,
                                               additionState,
                                               _requirementsDataSource,
                                               _characterChangeEventManager,
                                               _costAndRequirementsManager,
                                               planState,
                                               talentEventManager,
                                               _planEventManager);
    }

    private ITalentAdditionState GetAdditionState(ExtendedCharacterTalent extendedCharacterTalent, bool hasCharacterTalent)
    {
        // A talent the character lacks gets a state that can add it through an adapter over the
        // character. A talent the character already has gets the already-added state.
        if (!hasCharacterTalent)
        {
            var adapter = new CharacterTalentAdditionAdapter(_character);
            return new TalentNotAddedState(adapter, extendedCharacterTalent);
        }
        return new TalentAlreadyAddedState();
    }

    private ITalentPlansState GetPlanState(ExtendedCharacterTalent extendedCharacterTalent,
                                           TalentWithXpCost<ExtendedCharacterTalent> selectableTalent,
                                           TalentPlansStateContext plansStateContext)
    {
        // A single existing plan is enough to select the state with plans; an empty plan list
        // gives the no-plans state.
        if (extendedCharacterTalent.Plans.Count > 0)
        {
            return new DefaultStateWithPlans(selectableTalent, plansStateContext);
        }
        return new NoPlansState(selectableTalent, plansStateContext);
    }

    private SpecialistTalentTableRow GetSpecialityRow(ITalentWithRequirementsAndAptitudes talent, Color rowColor)
    {
        // Speciality rows wrap the listed talent itself rather than a character copy. They receive
        // the character and the specialist events notifier shared with the panel.
        var selectableSpecialistTalent = new TalentWithXpCost<ITalentWithRequirementsAndAptitudes>(talent, _requirementsDataSource);
        return new SpecialistTalentTableRow(new SpecialistTalentRowViewModel(selectableSpecialistTalent,
                                                                             _character,
                                                                             _specialistEventsNotifier),
                                            rowColor);
    }
}
