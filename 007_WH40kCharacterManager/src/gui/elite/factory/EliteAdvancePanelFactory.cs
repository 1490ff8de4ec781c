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

    public EliteAdvancePanelFactory(CharacterContext characterContext, ICostAndRequirementsContext costAndRequirementsContext,
        ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier)
    {
        _characterContext = characterContext;
        _costAndRequirementsContext = costAndRequirementsContext;
        _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
    }

    public EliteAdvancePanel GetPanel()
        => new(new EliteAdvanceRowsFactory(_characterContext, _costAndRequirementsContext.CharacterChangeHandler,
            _characterDependentComponentsUpdateEventNotifier));

    public UserControl GetTabContent() => GetPanel();
}
