/*
 * Builds the elite advances tab content. Each GetPanel call creates a new EliteAdvancePanel, and
 * that panel's rows come from a fresh EliteAdvanceRowsFactory. The rows factory gets the character
 * context, the change handler taken from the shared cost and requirements context, the notifier of
 * character dependent component updates and the unexpected exception handler.
 */
using WH40kCharacterManager.error;
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.logic.character;

namespace WH40kCharacterManager.gui.elite.factory;

public sealed class EliteAdvancePanelFactory : ITabContentFactory, IEliteAdvancePanelFactory
{
    private readonly CharacterContext _characterContext;
    private readonly ICostAndRequirementsContext _costAndRequirementsContext;
    private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;
    private readonly IUnexpectedExceptionHandler _unexpectedExceptionHandler;

    public EliteAdvancePanelFactory(CharacterContext characterContext, ICostAndRequirementsContext costAndRequirementsContext,
        ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier,
        IUnexpectedExceptionHandler unexpectedExceptionHandler)
    {
        _characterContext = characterContext;
        _costAndRequirementsContext = costAndRequirementsContext;
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
        _unexpectedExceptionHandler = unexpectedExceptionHandler;
    }

    /// <summary>
    /// The rows factory reads the current character when the panel asks for its rows, so each new
    /// panel shows the character current at that moment.
    /// </summary>
    public EliteAdvancePanel GetPanel()
        => new(new EliteAdvanceRowsFactory(_characterContext, _costAndRequirementsContext.CharacterChangeHandler,
            _characterDependentComponentsUpdateEventNotifier, _unexpectedExceptionHandler));

    /// <summary>
    /// Lets the tab setup treat this factory like any other tab content factory, giving the same
    /// panel as GetPanel.
    /// </summary>
    public UserControl GetTabContent() => GetPanel();
}
