/*
 * Exposes a character's corruption, insanity, mutations, malignancies and disorders to the view
 * and applies edits to them, none of which spends experience. The character, its mutation and
 * malignancy sources and a MutationManager are taken from the CharacterContext once, in the
 * constructor, and reused by every later call. Setting corruption or insanity reports the change
 * through the change handler so that requirement-dependent state can be re-evaluated. Adding a
 * mutation also runs its effects through the MutationManager. The two GetPossible methods list
 * catalogue entries the character does not already have, for the view to offer as choices.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.trait;
using CharacterData.io;
using CharacterManagementData.io.malignancy;
using CharacterManagementData.io.mutation;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.infrastructure.events;
using WH40kCharacterManager.logic.character;
using WH40kCharacterManager.logic.character.change;
using WH40kCharacterManager.logic.mutation;

namespace WH40kCharacterManager.viewModel
{
    public class XpIndependentViewModel
    {
        /// <summary>
        /// Change handler for edits that cost no experience; only TriggerRequirementsRecheck calls
        /// it.
        /// </summary>
        private readonly ICharacterChangeHandler _xpSpentHandler;
        /// <summary>
        /// The reference is captured from the context at construction, and every member reads and
        /// edits this same object.
        /// </summary>
        private readonly Character _character;
        private readonly IMutationSource _mutationSource;
        private readonly IMalignancySource _malignancySource;
        private readonly MutationManager _mutationManager;
        private readonly ICharacterDependentComponentsUpdateEventNotifier _characterDependentComponentsUpdateEventNotifier;

        public XpIndependentViewModel(
            ICharacterChangeHandler xpSpentHandler,
            CharacterContext characterContext,
            ICharacterTraitSource<ExtendedCharacterTrait> traitSource,
            ICharacterDependentComponentsUpdateEventNotifier characterDependentComponentsUpdateEventNotifier)
        {
            _xpSpentHandler = xpSpentHandler;
            _character = characterContext.CurrentCharacter;
            _mutationSource = characterContext.MutationSource;
            _malignancySource = characterContext.MalignancySource;
            // Built around the same character captured above, so the effects it applies change the
            // object that this view model's properties read.
            _mutationManager = new MutationManager(
                characterContext.CurrentCharacter,
                characterContext.EliteAdvanceChoiceResolver,
                characterContext.RequirementsDataSource,
                characterContext.TalentSource,
                traitSource,
                characterContext.CurrentCreationType.PsykerFactory,
                null);
            _characterDependentComponentsUpdateEventNotifier = characterDependentComponentsUpdateEventNotifier;
        }

        public int Corruption
        {
            get => _character.Corruption;
            set
            {
                _character.Corruption = value;
                // The recheck runs after the assignment, so it sees the new value.
                TriggerRequirementsRecheck();
            }
        }

        public int Insanity
        {
            get => _character.Insanity;
            set
            {
                _character.Insanity = value;
                TriggerRequirementsRecheck();
            }
        }

        public IReadOnlyList<ICharacterMutationWithName> Mutations => _character.Mutations;

        public IReadOnlyList<ExtendedCharacterMalignancy> Malignancies => _character.Malignancies;

        public IReadOnlyList<Disorder> Disorders => _character.Disorders;

        private void TriggerRequirementsRecheck()
        {
            _xpSpentHandler.HandleCharacterChangedWithoutXpSpent();
        }

        public void AddMalignancy(ExtendedCharacterMalignancy malignancy)
        {
            _character.AddMalignancy(malignancy);
        }

        public void AddDisorder(Disorder disorder)
        {
            _character.AddDisorder(disorder);
        }

        public void HandleChosenMutation(StandaloneMutation chosenMutation)
        {
            // The mutation is recorded before its effects are applied, and
            // SetAllMinimalValuesEqualToCurrentValues runs last so that it sees the values the
            // effects produced.
            _character.AddMutation(new ExtendedCharacterMutation(chosenMutation));
            _mutationManager.ApplyMutationEffects(chosenMutation);
            _character.SetAllMinimalValuesEqualToCurrentValues();
        }

        public void RequestCharacterDependentComponentsRecreation()
        {
            _characterDependentComponentsUpdateEventNotifier.RequestCharacterDependentComponentsRecreation();
        }

        public IReadOnlyList<StandaloneMutation> GetPossibleMutations()
        {
            // Keeps each catalogue mutation that no mutation the character holds answers
            // CorrespondsTo for. For example, with a catalogue of A, B and C and the character
            // holding A, the result is B and C. A new list is built on each call, so it does not
            // follow later additions.
            return _mutationSource.AllMutations.Where(mutation =>
                !_character.Mutations.Any(characterMutation => characterMutation.CorrespondsTo(mutation))).ToList();
        }

        public IReadOnlyList<StandaloneMalignancy> GetPossibleMalignancies()
        {
            // Same filtering as GetPossibleMutations, applied to the malignancy source and the
            // character's malignancies.
            return _malignancySource.AllMalignancies.Where(malignancy =>
                !_character.Malignancies.Any(characterMalignancy => characterMalignancy.CorrespondsTo(malignancy))).ToList();
        }
    }
}
