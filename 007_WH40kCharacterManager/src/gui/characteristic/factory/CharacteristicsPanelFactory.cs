/*
 * Makes a new characteristics panel from the stored character context each time one is asked for,
 * whether as a panel or as tab content. Each call builds new rows through the abstract factory.
 */
using WH40kCharacterManager.gui.factory;
using WH40kCharacterManager.logic.character;

namespace WH40kCharacterManager.gui.characteristic.factory;

public sealed class CharacteristicsPanelFactory : ITabContentFactory, ICharacteristicsPanelFactory
{
    private readonly CharacterContext _characterContext;
    private readonly ICharacteristicRowsAbstractFactory _rowsAbstractFactory;

    public CharacteristicsPanelFactory(CharacterContext characterContext, ICharacteristicRowsAbstractFactory rowsAbstractFactory)
    {
        _characterContext = characterContext;
        _rowsAbstractFactory = rowsAbstractFactory;
    }

    public CharacteristicsPanel GetPanel() => new(_rowsAbstractFactory.GetFactory(_characterContext));

    public UserControl GetTabContent() => GetPanel();
}
