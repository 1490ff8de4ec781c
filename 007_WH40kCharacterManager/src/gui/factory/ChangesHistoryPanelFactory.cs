using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.changes;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.gui.factory;

public sealed class ChangesHistoryPanelFactory : IChangesHistoryPanelFactory, ITabContentFactory
{
    private readonly CharacterContext _characterContext;
    private readonly ICharacterHistoryRepository _characterHistoryRepository;
    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;

    public ChangesHistoryPanelFactory(CharacterContext characterContext,
                                      ICharacterHistoryRepository characterHistoryRepository,
                                      IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider)
    {
        _characterContext = characterContext;
        _characterHistoryRepository = characterHistoryRepository;
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
    }

    public ChangesHistoryPanel GetPanel()
    {
        var descriptor = new ChangesHistoryDescriptorVersion1(_staticCharacterRelatedDataProvider, _characterContext.MutationSource,
                                                              _characterContext.MalignancySource, _characterContext.TalentSource);
        return new ChangesHistoryPanel(new ChangesHistoryViewModel(_characterContext.CurrentCharacter.Id, _characterHistoryRepository,
                                                                   descriptor, _characterContext.CharacterChangeEventManager));
    }

    public UserControl GetTabContent() => GetPanel();
}
