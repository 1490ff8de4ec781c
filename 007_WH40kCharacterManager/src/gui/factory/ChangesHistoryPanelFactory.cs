/*
 * Builds the changes history tab. Each GetPanel call makes a descriptor from the static data and
 * the character context's sources. It then wraps the descriptor in a view model that reads the
 * current character's history from the repository and listens to the character change event
 * manager.
 */
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.changes;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.viewModel;

namespace WH40kCharacterManager.gui.factory;

public sealed class ChangesHistoryPanelFactory : ITabContentFactory, IChangesHistoryPanelFactory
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
        // the descriptor names the mutations, malignancies and talents of the current character's sources
        ChangesHistoryDescriptorVersion1 descriptor = new(_staticCharacterRelatedDataProvider,
            _characterContext.MutationSource, _characterContext.MalignancySource, _characterContext.TalentSource);
        // The history is keyed by the Id of the character current when the panel is built. A panel
        // made earlier keeps the Id it was given.
        return new ChangesHistoryPanel(new ChangesHistoryViewModel(_characterContext.CurrentCharacter.Id,
            _characterHistoryRepository, descriptor, _characterContext.CharacterChangeEventManager));
    }

    /// <summary>
    /// Same panel as GetPanel, typed for the tab setup.
    /// </summary>
    public UserControl GetTabContent() => GetPanel();
}
