using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.setup;

namespace WH40kCharacterManager.gui.factory;

/// <summary>Gives each character section its tab: the tab's name and the factory of its content.</summary>
public sealed class MainPanelFactoriesManager : IMainPanelFactoriesManager
{
    private readonly CharacterContext _characterContext;
    private readonly ICharacterHistoryRepository _characterHistoryRepository;
    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;
    private readonly IMasterModeInfoProvider _masterModeInfoProvider;

    public MainPanelFactoriesManager(CharacterContext characterContext,
                                     ICharacterHistoryRepository characterHistoryRepository,
                                     IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
                                     IMasterModeInfoProvider masterModeInfoProvider)
    {
        _characterContext = characterContext;
        _characterHistoryRepository = characterHistoryRepository;
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
        _masterModeInfoProvider = masterModeInfoProvider;
    }

    public TabContentSetupConfig GetTabContentSetupConfig(CharacterSection section) => section switch
    {
        CharacterSection.NOTES => new TabContentSetupConfig("Notes", new NotesPanelFactory(_characterContext)),
        CharacterSection.CHANGES => new TabContentSetupConfig("Changes history",
            new ChangesHistoryPanelFactory(_characterContext, _characterHistoryRepository, _staticCharacterRelatedDataProvider)),
        _ => throw new ArgumentOutOfRangeException(nameof(section), section, null)
    };
}
