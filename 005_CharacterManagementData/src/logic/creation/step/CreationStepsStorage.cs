/*
 * Keeps the chosen output of each creation stage in a dictionary keyed by stage, answering lookups
 * that try several stages in the order passed. Every expected stage starts with the shared empty
 * output, so later reads find a value; SetStandardCreationStageOutput replaces one and calls an
 * overridable hook. CreationStageComparer orders stages by their position in the expected list,
 * which fixes the order of steps produced for saving in the character.
 */
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using System.Collections.Generic;
using System.Collections.Immutable;
using System;
using System.Linq;

namespace CharacterManagementData.logic.creation.step
{
    public class CreationStepsStorage : ICreationStepsStorageWithAllChoices
    {
        /// <summary>
        /// These stages are skipped by GetAllChosenStepsToSaveInCharacter.
        /// </summary>
        public static readonly IReadOnlyList<CreationStage> StagesNotSavedInCharacter =
        [
            CreationStage.Identity,
            CreationStage.StepChoiceSummary
        ];

        private readonly CreationStageComparer _stageComparer;
        private readonly Dictionary<CreationStage, IChosenCreationStageOutput> _standardCreationStageOutputs = new();

        public CreationStepsStorage(ImmutableList<CreationStage> expectedStagesInOrder)
        {
            _stageComparer = new CreationStageComparer(expectedStagesInOrder);
            foreach (var stage in expectedStagesInOrder) _standardCreationStageOutputs[stage] = (EmptyCreationStageOutput.Instance as IChosenCreationStageOutput);
        }

        public string GetChosenStepLabel(params CreationStage[] stages) => GetStandardCreationStageOutput(stages).Label;

        public string GetChosenStepName(params CreationStage[] stages)
        {
            // Collects step names from all given stages; Single throws unless exactly one step
            // exists across them, and stages with no entry add none.
            return GetPossibleStandardCreationStageOutputs(stages)
                .SelectMany(o => o?.Steps.Select(s => s.Name) ?? Array.Empty<string>())
                .Single();
        }

        public bool IsStepChosen(string stepName, params CreationStage[] stages)
        {
            return GetPossibleStandardCreationStageOutputs(stages)
            .Any(o => o?.Steps.Any(s => s.Name == stepName) == true);
        }

        /// <summary>
        /// Returns the first output, in argument order, with a non-empty label, falling back to the
        /// empty output.
        /// </summary>
        public IChosenCreationStageOutput GetStandardCreationStageOutput(params CreationStage[] stages) => GetPossibleStandardCreationStageOutputs(stages).FirstOrDefault(s => !string.IsNullOrEmpty(s?.Label)) ?? EmptyCreationStageOutput.Instance;

        private IEnumerable<IChosenCreationStageOutput?> GetPossibleStandardCreationStageOutputs(params CreationStage[] stages)
        {
            // Stages never stored give null here, so callers must handle null entries.
            return stages.Select(s => _standardCreationStageOutputs.TryGetValue(s, out var output) ? output : null);
        }

        public IEnumerable<IChosenCreationStageOutput> GetAllStandardCreationStageOutputs() => _standardCreationStageOutputs.Values;

        public IReadOnlyList<CreationStep> GetAllChosenStepsToSaveInCharacter()
        {
            return _standardCreationStageOutputs
                    .Where(p => !StagesNotSavedInCharacter.Contains(p.Key))
                    .OrderBy(p => p.Key, _stageComparer)
                    .SelectMany(p => p.Value.Steps.Select(s => new CreationStep(s.Name, CreationStep.StagesDictionary[p.Key], s.Bonus)))
                    .ToList();
        }

        public IEnumerable<AptitudeBaseData> GetCurrentChosenAptitudes()
        {
            // Aptitudes from every stage are merged and sorted by name; duplicates are kept.
            return GetAllStandardCreationStageOutputs().SelectMany(m => m.Aptitudes).OrderBy(a => a.Name);
        }

        public void SetStandardCreationStageOutput(IChosenCreationStageOutput stageOutput, CreationStage stage)
        {
            _standardCreationStageOutputs[stage] = stageOutput;
            // Runs after the new output is stored, so overrides see the updated state.
            OnCreationStageUpdated(stage);
        }

        protected virtual void OnCreationStageUpdated(CreationStage stage)
        {
        }
    }

    public sealed class CreationStageComparer : IComparer<CreationStage>
    {
        private readonly ImmutableList<CreationStage> _expectedStagesInOrder;
        public CreationStageComparer(ImmutableList<CreationStage> expectedStagesInOrder)
        {
            _expectedStagesInOrder = expectedStagesInOrder;
        }

        public int Compare(CreationStage first, CreationStage second)
        {
            // A stage missing from the list has index -1 and sorts before all expected stages; two
            // missing stages compare equal.
            if (_expectedStagesInOrder.IndexOf(first) > _expectedStagesInOrder.IndexOf(second)) return 1;
            if (_expectedStagesInOrder.IndexOf(first) < _expectedStagesInOrder.IndexOf(second)) return -1;

            return 0;
        }
    }
}
