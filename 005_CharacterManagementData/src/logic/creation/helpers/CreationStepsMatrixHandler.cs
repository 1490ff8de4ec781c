/*
 * Searches every combination of creation steps, one step per relevant stage, for combinations
 * whose data sets satisfy a match defined by a subclass over TDataType. CheckMatches loads a
 * request into instance fields and drops fixed unimportant stages and stages where no step holds
 * the searched data. CheckStages then recurses through the remaining stages, passing each full
 * combination to the abstract data-set methods. Matches are stored as stage-to-step-name maps,
 * with the dropped search stages filled with "Any". Because this state lives in fields, each call
 * replaces the previous call's state.
 */
using System.Collections.Immutable;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.creation.helpers;

public abstract class CreationStepsMatrixHandler<TDataType>
{
    private const string Any = "Any";
    
    /// <summary>
    /// Stages excluded from the search entirely; results neither search them nor mark them Any.
    /// </summary>
    private static readonly IReadOnlyList<CreationStage> UnimportantStages = new List<CreationStage>
    {
        CreationStage.Name,
        CreationStage.Homeworld,
        CreationStage.BirthOrder,
        CreationStage.TrainingAndSkills,
        CreationStage.BackgroundLockedSkills,
        CreationStage.Trait
    };

    /// <summary>
    /// The result list. CheckMatches returns this same object and clears it at the start of the
    /// next call.
    /// </summary>
    private readonly List<Dictionary<CreationStage, string>> _matchingsSteps = [];
    
    private IReadOnlyDictionary<CreationStage, IReadOnlyCollection<string>> _alreadyChosenSteps = new Dictionary<CreationStage, IReadOnlyCollection<string>>();
    
    private Dictionary<CreationStage, IEnumerable<CommonCreationStepChoicesSet>> _stepsGroupedByType = new();
    
    /// <summary>
    /// Stages kept out of the recursion because none of their steps holds searched data; every
    /// match receives Any for them.
    /// </summary>
    private List<CreationStage> _stagesWithNoChanceForAnyMatch = new();

    protected IReadOnlyCollection<TDataType> DataToMatch { get; private  set; } = Array.Empty<TDataType>();

    protected abstract bool DoesStepContainSearchedData(CommonCreationStepChoicesSet stage);

    protected abstract IEnumerable<IEnumerable<TDataType>> GetDataSetsForStepSet(IEnumerable<CommonCreationStepChoicesSet> stepsSet);
    
    protected abstract bool DoesAtLeastOneDataSetMatch(IEnumerable<IEnumerable<TDataType>> dataSets);
    
    public IReadOnlyCollection<IReadOnlyDictionary<CreationStage, string>> CheckMatches(CreationHelpRequest<TDataType> matchHelpRequest)
    {
        _alreadyChosenSteps = matchHelpRequest.AlreadyChosenSteps;
        _matchingsSteps.Clear();
        
        DataToMatch = matchHelpRequest.DataToMatch;

        // Except also removes duplicate stages, which keeps the ToDictionary below from meeting a
        // repeated key.
        var stagesToHandle = matchHelpRequest.CreationType.Stages.Except(UnimportantStages).ToImmutableArray();
        
        _stepsGroupedByType = stagesToHandle.ToDictionary(s => s, s => (IEnumerable<CommonCreationStepChoicesSet>)GetStepsForStage(s));
        
        // A stage whose already-chosen filter left no steps also lands here, so it is reported as
        // Any.
        _stagesWithNoChanceForAnyMatch = stagesToHandle.Where(s => !_stepsGroupedByType[s].Any(DoesStepContainSearchedData)).ToList();
        
        var stagesToCheck = stagesToHandle.Except(_stagesWithNoChanceForAnyMatch).ToList();
        
        // With no stages left, no match is recorded and an empty list is returned, even if some
        // stages were marked Any. This guard also keeps CheckStages from calling First on an empty
        // list.
        if (stagesToCheck.Any())
        {
            CheckStages(stagesToCheck, new Dictionary<CreationStage, CommonCreationStepChoicesSet>());
        }
        
        return _matchingsSteps;
    }

    private IReadOnlyList<CommonCreationStepChoicesSet> GetStepsForStage(CreationStage stage)
    {
        IReadOnlyList<CommonCreationStepChoicesSet> allStageSteps = CreationStepFactory.GetStepList(new StandardAvailableStepChoicesRequest(stage));
        
        // Only steps whose names were already picked for this stage remain candidates.
        if (_alreadyChosenSteps.ContainsKey(stage))
        {
            return allStageSteps.Where(s => _alreadyChosenSteps[stage].Contains(s.Name)).ToList();
        }
        
        return allStageSteps;
    }

    /// <summary>
    /// previousSteps is one dictionary shared down the recursion and overwritten at each level.
    /// With stages of 2 and 3 steps, 6 full sets reach the leaf check.
    /// </summary>
    private void CheckStages(List<CreationStage> stageTypes, IDictionary<CreationStage, CommonCreationStepChoicesSet> previousSteps)
    {
        var currentStageType = stageTypes.First();
        var restOfStages = stageTypes.ToList();
        restOfStages.Remove(currentStageType);
        
        foreach (var currentStep in _stepsGroupedByType[currentStageType])
        {
            previousSteps[currentStageType] = currentStep;
            
            if (restOfStages.Any())
            {
                CheckStages(restOfStages, previousSteps);
            }
            else if(DoesStepSetMatch(previousSteps.Values))
            {
                HandleMatchingStepSet(previousSteps);
            }
        }
    }

    private void HandleMatchingStepSet(IDictionary<CreationStage, CommonCreationStepChoicesSet> stepsToCheck)
    {
        // Copies the names out, so later overwrites of the shared dictionary leave stored results
        // unchanged.
        var matchingStepSet = stepsToCheck.ToDictionary(s => s.Key, s => s.Value.Name);

        foreach (var stageWithNoSearchResults in _stagesWithNoChanceForAnyMatch)
        {
            matchingStepSet[stageWithNoSearchResults] = Any;
        }
        
        _matchingsSteps.Add(matchingStepSet);
    }

    private bool DoesStepSetMatch(IEnumerable<CommonCreationStepChoicesSet> stepsSet)
    {
        var dataSets = GetDataSetsForStepSet(stepsSet);

        return DoesAtLeastOneDataSetMatch(dataSets);
    }
}
