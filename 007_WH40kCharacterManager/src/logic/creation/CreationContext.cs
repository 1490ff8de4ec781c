/*
 * Runs one creation as a walk through a fixed list of stages, from the name to the summary, and
 * ends it by generating and saving the character. The stage list is built once from the creation
 * type's own stages. The same steps storage instance is shared with the character generator.
 * Moving forward from the last stage starts the creation once, and after that the context can no
 * longer go back.
 */
using System.Collections.Immutable;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.builder;
using CharacterManagementData.logic.elite.choiceResult;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.aptitude;

namespace WH40kCharacterManager.logic.creation;

/// <summary>
/// One creation of a character of the chosen type: the name, the stages of the creation type (characteristics among them),
/// wounds and fate points and the summary, one after another; after the last one the character is generated and
/// saved.
/// </summary>
public sealed class CreationContext : ICreationContext
{
    private readonly ICharacterInsertionRepository _insertionRepository;
    private readonly CreationStepsStorage _creationStepsStorage;
    /// <summary>
    /// Index into Stages, kept between 0 and Stages.Count - 1 by the bound checks in both move
    /// methods.
    /// </summary>
    private int _stageIndex;
    private string _characterName = string.Empty;

    public CreationContext(ICreationTypeBuilder creationTypeBuilder,
        IStaticCharacterRelatedDataProvider staticDataProvider,
        INewCharacterDependentDataSetsSource dataSetsSource,
        IEliteAdvanceCreationChoiceResolverFactory<ExtendedCharacterTrait> choiceResolverFactory,
        IAptitudeChoiceHandler aptitudeChoiceHandler,
        ICharacterInsertionRepository insertionRepository)
    {
        _insertionRepository = insertionRepository;
        CreationTypeBaseData = creationTypeBuilder.GetCreationTypeFullBaseData();
        // For a type with stages [A, B] this gives [Identity, A, B, WOUNDS_AND_FATE_POINTS,
        // StepChoiceSummary]: five stages, the last at index 4.
        Stages = [CreationStage.Identity, .. CreationTypeBaseData.Stages, CreationStage.WOUNDS_AND_FATE_POINTS, CreationStage.StepChoiceSummary];
        // The storage is told the stage order here, and the generator below reads the same
        // instance.
        _creationStepsStorage = new CreationStepsStorage(Stages);
        CharacterGenerator = new CharacterGenerator(creationTypeBuilder, CreationTypeBaseData, _creationStepsStorage,
            staticDataProvider, dataSetsSource, choiceResolverFactory, aptitudeChoiceHandler);
    }

    public ICreationStepsStorage CreationStepsStorage => _creationStepsStorage;

    public CreationTypeFullBaseData CreationTypeBaseData { get; }

    public CharacterGenerator CharacterGenerator { get; }

    public ImmutableList<CreationStage> Stages { get; }

    public CreationStage CurrentStage => Stages[_stageIndex];

    /// <summary>Set once the last stage is passed: generates the character and saves it.</summary>
    public Task<CreatedCharacter>? CharacterCreation { get; private set; }

    public event EventHandler<CreationStage>? CreationStageChanged;

    public void SetCharacterName(string name) => _characterName = name;

    public void HandleNextCreationStage()
    {
        // Below the last index the context only advances and announces the new stage; the event is
        // not raised when creation starts.
        if (_stageIndex < Stages.Count - 1)
        {
            _stageIndex++;
            CreationStageChanged?.Invoke(this, CurrentStage);
            return;
        }

        // ??= keeps repeated moves on the last stage from generating and inserting a second
        // character; later calls leave the running or finished task as it is.
        CharacterCreation ??= CreateCharacterAsync();
    }

    public void HandlePreviousCreationStage()
    {
        // Once creation has started, going back is ignored, so the stages stay as they were when
        // generation began.
        if (_stageIndex == 0 || CharacterCreation is not null) return;

        _stageIndex--;
        CreationStageChanged?.Invoke(this, CurrentStage);
    }

    private async Task<CreatedCharacter> CreateCharacterAsync()
    {
        // The name is empty if SetCharacterName was never called.
        var character = await CharacterGenerator.GenerateCharacterAsync(_characterName);
        // Insertion runs only after generation has finished; if generation throws, the task faults
        // before anything is inserted.
        await _insertionRepository.InsertCharacterAsync(character);
        return character;
    }
}
