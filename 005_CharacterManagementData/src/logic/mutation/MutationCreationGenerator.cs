/*
 * Gives a newly created character its mutations during creation. It first applies every mutation
 * id recorded in the standard creation stage outputs, adding each distinct id once and applying
 * its effects through a MutationManagerForCreatedCharacter. It then fills the remaining slots with
 * random mutations from SingleMutationGenerator. The two loops share one manager, so
 * characteristic changes, talents, traits and elite advances build up on the same character in
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.io.talent;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.mutation
{
    public sealed class MutationCreationGenerator<TraitDto> : IMutationCreationGenerator<TraitDto>
        where TraitDto : ExtendedCharacterTrait
    {
        private readonly ICreationStepsStorage _creationStepsStorage;

        private readonly Randomizer _randomizer;

        private readonly IRequirementsDataSource _requirementsDataSource;

        private readonly ICharacterTalentSource<ITalentFullInfo, ExtendedCharacterTalent> _talentSource;

        private readonly CharacterData.io.ICharacterTraitSource<TraitDto> _traitsSource;

        private readonly CharacterManagementData.io.mutation.IMutationSource _mutationSource;

        private readonly CharacterManagementData.logic.elite.IPsykerAdvanceFactory _psykerAdvanceFactory;

        private readonly IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower> _eliteAdvanceChoiceResolver;

        /// <summary>
        /// This is exposed so callers can see which rule set, hard or light, is in use for the
        /// random fill.
        /// </summary>
        public ISingleMutationGenerator SingleMutationGenerator { get; }

        public MutationCreationGenerator(
            IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower> choiceResolver,
            IRequirementsDataSource requirementsDataSource,
            ICreationStepsStorage creationStepsStorage, ISingleMutationGenerator singleMutationGenerator,
            ICharacterTalentSource<ITalentFullInfo, ExtendedCharacterTalent> talentSource,
            CharacterData.io.ICharacterTraitSource<TraitDto> traitSource,
            CharacterManagementData.io.mutation.IMutationSource mutationSource,
            CharacterManagementData.logic.elite.IPsykerAdvanceFactory psykerAdvanceFactory,
            Randomizer? randomizer = null)
        {
            _creationStepsStorage = creationStepsStorage;
            _randomizer = randomizer ?? new Randomizer();
            _requirementsDataSource = requirementsDataSource;
            _talentSource = talentSource;
            _traitsSource = traitSource;
            _mutationSource = mutationSource;
            _psykerAdvanceFactory = psykerAdvanceFactory;
            _eliteAdvanceChoiceResolver = choiceResolver;
            SingleMutationGenerator = singleMutationGenerator;            
        }

        public void Generate(CreatedCharacter<TraitDto> character)
        {
            // A single manager is built per call, bound to this character, and reused for fixed
            // and random mutations alike.
            MutationManagerForCreatedCharacter<TraitDto> mutationManager = new(character, _eliteAdvanceChoiceResolver, _requirementsDataSource,
                _talentSource, _traitsSource, _psykerAdvanceFactory, _randomizer);

            // Duplicates are kept here on purpose, because the list's Count sets how many
            // mutations the character ends up with.
            List<long> mutationIds = _creationStepsStorage.GetAllStandardCreationStageOutputs()
                .SelectMany(m => m.MutationIds).ToList();
            foreach (long maligancyId in mutationIds.Distinct())
            {
                // Single throws unless exactly one known mutation has this id, so every stage
                // output id must exist in the source.
                StandaloneMutation mutation = _mutationSource.AllMutations.Single(m => m.Id == maligancyId);
                character.AddMutation(new ExtendedCharacterMutation(mutation));
                mutationManager.ApplyMutationEffects(mutation);
            }

            // Every duplicate id is made up with one random mutation. For example, stage ids [5,
            // 5, 9] add mutations 5 and 9, giving a count of 2 against a list of 3, so one random
            // mutation is drawn.
            while( character.Mutations.Count != mutationIds.Count)
            {
                StandaloneMutation newMutation;
                // Rerolls until the id differs from every stage-chosen id. With the ids above, a
                // rolled 5 or 9 is discarded and rolled again.
                do
                {
                    newMutation = SingleMutationGenerator.GetRandomMutation();
                } while (mutationIds.Any(i => i == newMutation.Id));
                mutationManager.ApplyMutationEffects(newMutation);
                character.AddMutation(new ExtendedCharacterMutation(newMutation));
            }
        }
    }
}
