/*
 * Builds the finished character of one creation. The constructor sets up the aptitude generator
 * and the characteristics storage once, and every generation reuses both. GenerateCharacterAsync
 * makes a fresh character and management set and wires up all generators. It then runs the generic
 * CharacterGenerator of CharacterManagementData over the stored steps and hands the remaining
 * aptitude choice to the player. Random mutations and malignancies for single steps come from a
 * separate management set that is built lazily and cached.
 */
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.character;
using CharacterManagementData.logic.creation;
using CharacterManagementData.logic.creation.builder;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterManagementData.logic.mutation;
using CharacterManagementData.logic.skill;
using CharacterManagementData.logic.talent;
using CharacterManagementData.logic.trait;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.aptitude;
using WH40kCharacterManager.logic.characteristics.creation;

namespace WH40kCharacterManager.logic.creation;

/// <summary>
/// Makes the character of one creation from the stages stored so far: 005's generators, fed with the game data of
/// the chosen creation type; the player settles the aptitudes gained twice.
/// </summary>
public sealed class CharacterGenerator
{
    private readonly ICreationTypeBuilder _creationTypeBuilder;
    private readonly CreationTypeFullBaseData _creationTypeBaseData;
    private readonly ICreationStepsStorageWithAllChoices _creationStepsStorage;
    private readonly IStaticCharacterRelatedDataProvider _staticDataProvider;
    private readonly INewCharacterDependentDataSetsSource _dataSetsSource;
    private readonly IEliteAdvanceCreationChoiceResolverFactory<ExtendedCharacterTrait> _choiceResolverFactory;
    private readonly AptitudeGenerator _aptitudeGenerator;
    private readonly CharacteristicsGenerationStorage _characteristicsGenerationStorage;
    /// <summary>
    /// Built on first use by RandomSources and kept afterwards, so every random mutation or
    /// malignancy of this creation is drawn from the same set.
    /// </summary>
    private CreatedCharacterManagementSet? _randomSources;

    public CharacterGenerator(ICreationTypeBuilder creationTypeBuilder,
        CreationTypeFullBaseData creationTypeBaseData,
        ICreationStepsStorageWithAllChoices creationStepsStorage,
        IStaticCharacterRelatedDataProvider staticDataProvider,
        INewCharacterDependentDataSetsSource dataSetsSource,
        IEliteAdvanceCreationChoiceResolverFactory<ExtendedCharacterTrait> choiceResolverFactory,
        IAptitudeChoiceHandler aptitudeChoiceHandler)
    {
        _creationTypeBuilder = creationTypeBuilder;
        _creationTypeBaseData = creationTypeBaseData;
        _creationStepsStorage = creationStepsStorage;
        _staticDataProvider = staticDataProvider;
        _dataSetsSource = dataSetsSource;
        _choiceResolverFactory = choiceResolverFactory;
        // Built once per generator, so the aptitude choice handler given here is also the one
        // asked after each generation.
        _aptitudeGenerator = new AptitudeGenerator(staticDataProvider.AptitudeSource, aptitudeChoiceHandler);
        // The storage gets the creation's own steps storage and the characteristics the source
        // returns for the type's UseInfluence flag; the same instance is later passed into the
        // generators.
        _characteristicsGenerationStorage = new CharacteristicsGenerationStorage(
            creationTypeBaseData.CharacteristicGenerationData,
            staticDataProvider.CharacteristicSource.GetAllCharacteristics(creationTypeBaseData.UseInfluence),
            creationStepsStorage);
    }

    /// <summary>
    /// Exposes through its interface the same storage instance the generators receive.
    /// </summary>
    public ICharacteristicsGenerationStorage CharacteristicsGenerationStorage => _characteristicsGenerationStorage;

    /// <summary>The mutation a step that gives a random one adds, rolled as the creation type rolls one.</summary>
    public StandaloneMutation GetRandomMutation() => _creationTypeBuilder.BuildSingleMutationGeneratorFactory()
        .GetSingleMutationGenerator(RandomSources.MutationSource).GetRandomMutation();

    /// <summary>The malignancy a step that gives a random one adds; null where the talent set has no malignancies.</summary>
    public StandaloneMalignancy? GetRandomMalignancy() => RandomSources.MalignancySource.GetRandomMalignancy();

    /// <summary>
    /// The set is made for a placeholder character with an empty name and the first talent set, not
    /// for the character generated later, and it is never rebuilt.
    /// </summary>
    private CreatedCharacterManagementSet RandomSources =>
        _randomSources ??= _dataSetsSource.GetCharacterManagementSetForCreatedCharacter(NewCharacter(string.Empty), _staticDataProvider);

    public async Task<CreatedCharacter> GenerateCharacterAsync(string name)
    {
        var character = NewCharacter(name);

        // A new management set on every call, tied to this character, unlike the cached
        // RandomSources.
        var managementSet = _dataSetsSource.GetCharacterManagementSetForCreatedCharacter(character, _staticDataProvider);
        var choiceResolver = _choiceResolverFactory.GetResolver(managementSet);
        var psykerFactory = managementSet.CreationType.PsykerFactory;

        // The mutation generator and the elite advance generator share one resolver, requirements
        // source and psyker factory, all from this character's set; the mutation generator also
        // gets a fresh single mutation generator over the set's mutation source.
        var generators = new CreationGenerators<CharacteristicsGenerationStorage, ExtendedCharacterTrait>(
            _aptitudeGenerator,
            _characteristicsGenerationStorage,
            new SkillGenerator(new CharacterSkillCreationSource(_staticDataProvider.SkillSource)),
            new TalentGenerator(managementSet.TalentSource),
            new TraitGenerator<ExtendedCharacterTrait>(_staticDataProvider.TraitSource),
            new MutationCreationGenerator<ExtendedCharacterTrait>(choiceResolver, managementSet.RequirementsDataSource,
                _creationStepsStorage,
                _creationTypeBuilder.BuildSingleMutationGeneratorFactory().GetSingleMutationGenerator(managementSet.MutationSource),
                managementSet.TalentSource, _staticDataProvider.TraitSource, managementSet.MutationSource, psykerFactory),
            _creationTypeBuilder.BuildEliteAdvanceGenerator(new AdvanceGeneratorContext<ExtendedCharacterTrait>(
                _creationStepsStorage, managementSet.RequirementsDataSource, psykerFactory, choiceResolver)),
            new ActivationAndXpGenerator(_creationTypeBuilder.BuildActivationManager(), managementSet.RequirementsDataSource,
                _creationTypeBaseData.StartingXp));

        // What comes back are the choices generation left open; the character itself is filled in
        // place.
        var choicesLeft = await new CharacterGenerator<CharacteristicsGenerationStorage, ExtendedCharacterTrait>(
            generators, managementSet.MalignancySource, _creationStepsStorage).GenerateCharacterAsync(character);

        // the elite advances were settled by their resolver; the aptitudes gained twice come first, on their own
        var aptitudeChoices = choicesLeft.Take(1).Where(c => c.ChoiceAptitudesData.Count > 0 && c.ChoiceTalentsData.Count == 0
                                                             && c.ChoiceEliteAdvancesData.Count == 0);
        // Gets an empty list when there is no leftover choice or the first one does not qualify.
        _aptitudeGenerator.HandleChoiceAptitudes(character, aptitudeChoices.SelectMany(c => c.ChoiceAptitudesData).ToList());

        return character;
    }

    /// <summary>
    /// PossibleTalentSets needs at least one entry, because the first one is always taken.
    /// </summary>
    private CreatedCharacter NewCharacter(string name) => new()
    {
        Name = name,
        CreationType = _creationTypeBaseData.Name,
        TalentSet = _creationTypeBaseData.PossibleTalentSets[0]
    };
}
