using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.gui.main.cost;
using WH40kCharacterManager.logic.character;

namespace WH40kCharacterManager.gui.elite.factory;

public sealed class EliteAdvancePanelFactory : ITabContentFactory, IEliteAdvancePanelFactory
{
    private readonly CharacterContext _characterContext;
    private readonly ICostAndRequirementsContext _costAndRequirementsContext;

    public EliteAdvancePanelFactory(CharacterContext characterContext, ICostAndRequirementsContext costAndRequirementsContext)
    {
        _characterContext = characterContext;
        _costAndRequirementsContext = costAndRequirementsContext;
    }

    public EliteAdvancePanel GetPanel()
        => new(new EliteAdvanceRowsFactory(_characterContext, _costAndRequirementsContext.CharacterChangeHandler));

    public UserControl GetTabContent() => GetPanel();
}
