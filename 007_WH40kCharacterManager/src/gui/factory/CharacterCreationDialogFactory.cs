/*
 * Builds the new-character dialog. It first loads every existing character and hands their names
 * to the dialog, together with a fresh set of creation type components and the end-of-creation
 * strategy factory. The dialog does not get a creation context directly. It gets a function that
 * builds one around a builder it supplies, using the data providers, repositories and choice
 * handlers held here.
 */
using CharacterData.data.dto.trait;
using CharacterManagementData.logic.elite.choiceResult;
using WH40kCharacterManager.gui.characterCreation;
using WH40kCharacterManager.gui.characterCreation.end;
using WH40kCharacterManager.gui.characterCreation.type;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.aptitude;
using WH40kCharacterManager.logic.creation;

namespace WH40kCharacterManager.gui.factory;

public sealed class CharacterCreationDialogFactory : ICharacterCreationDialogFactory
{
    private readonly IStaticCharacterRelatedDataProvider _staticDataProvider;
    private readonly ICharacterBasicDataSource _charactersSource;
    private readonly INewCharacterDependentDataSetsSource _dataSetsSource;
    private readonly ICharacterInsertionRepository _insertionRepository;
    private readonly IEliteAdvanceCreationChoiceResolverFactory<ExtendedCharacterTrait> _choiceResolverFactory;
    private readonly IAptitudeChoiceHandler _aptitudeChoiceHandler;
    private readonly IEndCharacterCreationStrategyFactory _endStrategyFactory;

    public CharacterCreationDialogFactory(IStaticCharacterRelatedDataProvider staticDataProvider,
        ICharacterBasicDataSource charactersSource,
        INewCharacterDependentDataSetsSource dataSetsSource,
        ICharacterInsertionRepository insertionRepository,
        IEliteAdvanceCreationChoiceResolverFactory<ExtendedCharacterTrait> choiceResolverFactory,
        IAptitudeChoiceHandler aptitudeChoiceHandler,
        IEndCharacterCreationStrategyFactory endStrategyFactory)
    {
        _staticDataProvider = staticDataProvider;
        _charactersSource = charactersSource;
        _dataSetsSource = dataSetsSource;
        _insertionRepository = insertionRepository;
        _choiceResolverFactory = choiceResolverFactory;
        _aptitudeChoiceHandler = aptitudeChoiceHandler;
        _endStrategyFactory = endStrategyFactory;
    }

    /// <summary>
    /// The names are loaded once, when the dialog is created. A character added while the dialog is
    /// open is not in the list.
    /// </summary>
    public async Task<CharacterCreationDialog> GetCharacterCreationDialogAsync()
    {
        // An empty character list gives an empty name list.
        var existingNames = (await _charactersSource.GetAllCharactersAsync()).Select(c => c.Name).ToList();

        // The lambda makes a new CreationContext each time the dialog calls it, so each builder
        // gets its own context that shares the services held by this factory.
        return new CharacterCreationDialog(new CreationTypeComponentsFactory().GetComponentsSet(),
            builder => new CreationContext(builder, _staticDataProvider, _dataSetsSource, _choiceResolverFactory,
                _aptitudeChoiceHandler, _insertionRepository),
            existingNames, _endStrategyFactory);
    }
}
