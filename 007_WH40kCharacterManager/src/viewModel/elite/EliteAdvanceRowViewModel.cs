/*
 * Drives one elite advance row. It holds the advance's current state, first obtained from the
 * state factory, and replaces it with whatever state the current one returns when requirements or
 * the rating change. Buying applies the advance's choices, lets the resolver ask about any, takes
 * a fresh state, charges the XP and asks for the character-dependent components to be rebuilt.
 * Whenever the change event manager reports that components may need refresh, requirements are
 * checked again and the row is told to redraw.
 */
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.elite;
using WH40kCharacterManager.logic.elite.choiceResult;
using WH40kCharacterManager.logic.elite.state;

namespace WH40kCharacterManager.viewModel.elite;

/// <summary>
/// An elite advance the character may take: buying it spends its XP and gives the character what it grants
/// (the owner's choices asked through the resolver); a rated advance (Psy Rating) is then raised or lowered.
/// </summary>
public sealed class EliteAdvanceRowViewModel
{
    private readonly EliteAdvance _advance;
    private readonly Character _character;
    private readonly IRequirementsDataSource _requirementsDataSource;
    private readonly IEliteAdvanceStateFactory _stateFactory;
    private readonly IEliteAdvanceChoiceResolver<Character> _choiceResolver;
    private readonly ICharacterChangeHandler _characterChangeHandler;
    private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;

    public event HandleComponentsMayNeedRefresh? RowNeedsRefresh;

    public EliteAdvanceRowViewModel(EliteAdvance advance, Character character, IRequirementsDataSource requirementsDataSource,
        IEliteAdvanceStateFactory stateFactory, IEliteAdvanceChoiceResolver<Character> choiceResolver,
        ICharacterChangeHandler characterChangeHandler, ICharacterChangeEventManager characterChangeEventManager,
        ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier)
    {
        _advance = advance;
        _character = character;
        _requirementsDataSource = requirementsDataSource;
        _stateFactory = stateFactory;
        _choiceResolver = choiceResolver;
        _characterChangeHandler = characterChangeHandler;
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
        // The first state comes from the factory for this advance; BuyAsync asks the factory again
        // after a purchase.
        State = stateFactory.GetState(advance);
        characterChangeEventManager.CharacterComponentsMayNeedRefresh += CheckRequirements;
    }

    public IEliteAdvanceState State { get; private set; }

    public string Name => _advance.Name;

    public string Description => _advance.Description ?? string.Empty;

    public int XpCost => _advance.XpCost;

    public bool HasRating => _advance.HasRating;

    public async Task BuyAsync()
    {
        // A null result means there is no choice to make, so the resolver is skipped.
        var resultsSet = _advance.ApplyChoiceChanges(_requirementsDataSource);
        if (resultsSet != null)
        {
            // The resolver works on the character through an adapter, and the purchase waits until
            // every choice is resolved.
            await _choiceResolver.ResolveChoiceAsync(new EliteAdvanceCharacterAdapter<Character>(_character), resultsSet);
        }

        // The order matters: the state is taken again only after the choices are applied, then the
        // XP is spent, then the row refreshes, and last the components that depend on the
        // character are asked to be recreated.
        State = _stateFactory.GetState(_advance);
        _characterChangeHandler.HandleXpSpent(_advance.XpCost);
        RowNeedsRefresh?.Invoke();
        _characterDependentComponentsUpdateEventNotifier.RequestCharacterDependentComponentsRecreation();
    }

    public void ChangeRating(int newRating)
    {
        // Setting the rating the row already has does nothing, so no requirement check or refresh
        // happens.
        if (newRating == State.CurrentRating)
            return;

        State.HandleNewRating(newRating);
        // A changed rating is followed by a requirement check and a row refresh, which may replace
        // the state.
        CheckRequirements();
    }

    private void CheckRequirements()
    {
        // The current state decides the next one from the requirements data, and the row keeps
        // whichever state it returns.
        State = State.CheckRequirements(_requirementsDataSource);
        RowNeedsRefresh?.Invoke();
    }
}
