/*
 * Produces the elite-advance choices that are still open for one created character. A subclass
 * lists candidate advances through GetAdvances. GenerateAsync applies each advance's choice
 * changes against the context's requirements data. It then lets the context's resolver settle what
 * it can on a shared adapter of the character, and keeps only the result sets that still hold
 * choice data.
 */
using CharacterManagementData.data.dto.character;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace CharacterManagementData.logic.elite
{
    public abstract class EliteAdvanceGenerator<TraitDto> : IEliteAdvanceGenerator<TraitDto>
        where TraitDto : ExtendedCharacterTrait
    {
        private readonly AdvanceGeneratorContext<TraitDto> _advanceGeneratorContext;

        protected abstract IEnumerable<EliteAdvance> GetAdvances();

        protected EliteAdvanceGenerator(AdvanceGeneratorContext<TraitDto> advanceGeneratorContext)
        {
            _advanceGeneratorContext = advanceGeneratorContext;
        }

        protected ICreationStepsStorage CreationStepsStorage => _advanceGeneratorContext.CreationStepsStorage;

        public async Task<IReadOnlyList<ChoiceResultsChoicesOnlySet>> GenerateAsync(CreatedCharacter<TraitDto> character)
        {
            // Lazy builds the adapter at the first resolve call and then hands that same instance
            // to every advance, so all resolutions act on one wrapper around the character.
            Lazy<EliteAdvanceCreatedCharacterAdapter<TraitDto>> characterAdapter =
                new(() => new(character));

            // ToArray starts every ApplyAndResolveAdvanceAsync call at once. Each call runs
            // synchronously up to its first pending await, so ApplyChoiceChanges runs in the order
            // GetAdvances yields the advances.
            Task<EliteAdvanceChoiceResultsSet>[] applyAndResolveTasks =
                GetAdvances().Select(a => ApplyAndResolveAdvanceAsync(a, characterAdapter)).ToArray();

            await Task.WhenAll(applyAndResolveTasks);

            // Task order matches advance order, so the output keeps that order. Null sets and sets
            // without choice data are dropped before the choice-only part is extracted.
            return applyAndResolveTasks.Select(t => t.Result)
                .Where(s => s?.HasAnyChoiceData() ?? false)
                .Select(s => s.GetDataThatRequiresChoice()).ToList();
        }

        private async Task<EliteAdvanceChoiceResultsSet> ApplyAndResolveAdvanceAsync(EliteAdvance advance, Lazy<EliteAdvanceCreatedCharacterAdapter<TraitDto>> characterAdapter)
        {
            EliteAdvanceChoiceResultsSet resultsSet = advance.ApplyChoiceChanges(_advanceGeneratorContext.RequirementsDataSource);
            await _advanceGeneratorContext.EliteAdvanceChoiceResolver.ResolveChoiceAsync(characterAdapter.Value, resultsSet);

            return resultsSet;
        }

        /// <summary>
        /// Supplies the context's requirements data and psyker factory, so subclasses only pick the
        /// type; activity is forced by default.
        /// </summary>
        protected EliteAdvance CreateNewAdvance(EliteAdvanceType type, bool forceActivityIfPossible = true)
            => EliteAdvance.CreateNewAdvance(type, _advanceGeneratorContext.RequirementsDataSource,
                _advanceGeneratorContext.PsykerAdvanceFactory, forceActivityIfPossible);
    }
}
