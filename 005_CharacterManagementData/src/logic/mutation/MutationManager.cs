/*
 * Applies one mutation's effects to a character. It lowers or changes characteristics, grants
 * talents, adds or merges traits, and adds or raises elite advances. ApplyMutationEffects runs the
 * four kinds in that order, and each private helper changes the shared Character in place. Elite
 * advances may call for player choices. These are resolved through the choice resolver using an
 * adapter that the subclass supplies, and any leftover choices are returned in the result.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.io;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.io.talent;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.mutation
{
    public abstract class MutationManager<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, MutationDto,
        MalignancyDto, CharacterDto, TalentSourceType, EliteAdvanceChoiceResolver> where AptitudeDto : class, ICharacterAptitude
        where CharacteristicDto : ICharacterCharacteristic where SkillDto : ICharacterSkill where TalentDto : ICharacterTalent where TraitDto : ICharacterTrait
        where PowerDto : ICharacterPower
        where MutationDto : ICharacterMutation where MalignancyDto : ICharacterMalignancy
        where CharacterDto : CharacterBase<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, MutationDto, MalignancyDto>
        where TalentSourceType : ICharacterTalentSource<ITalentFullInfo, TalentDto> where EliteAdvanceChoiceResolver : IEliteAdvanceChoiceResolver<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto>
    {
        private readonly TalentSourceType _talentSource;

        private readonly CharacterData.io.ICharacterTraitSource<TraitDto> _traitSource;

        protected MutationManager(CharacterDto character,
            EliteAdvanceChoiceResolver choiceResolver,
           IRequirementsDataSource requirementsDataSource,
            TalentSourceType talentSource,
            CharacterData.io.ICharacterTraitSource<TraitDto> traitSource,
            IPsykerAdvanceFactory psykerAdvanceFactory,
            Randomizer? randomizer = null)
        {
            _talentSource = talentSource;
            _traitSource = traitSource;
            Randomizer = randomizer ?? new Randomizer();
            RequirementsDataSource = requirementsDataSource;
            ChoiceResolver = choiceResolver;
            PsykerAdvanceFactory = psykerAdvanceFactory;

            Character = character;
        }

        protected Randomizer Randomizer { get; }

        protected IRequirementsDataSource RequirementsDataSource { get; }

        protected EliteAdvanceChoiceResolver ChoiceResolver { get; }

        protected IPsykerAdvanceFactory PsykerAdvanceFactory { get; }

        protected CharacterDto Character { get; }

        /// <summary>
        /// Returns a result flagged false when the mutation has no effects of any kind, and a
        /// result flagged true otherwise, together with the choice sets that still need input.
        /// </summary>
        public virtual ApplyMutationResult ApplyMutationEffects(StandaloneMutation mutation)
        {
            if (!mutation.CharacteristicData.Any()
                && !mutation.NewTalentIds.Any()
                && !mutation.TraitData.Any()
                && !mutation.NewEliteAdvanceNames.Any())
                return new ApplyMutationResult(false);

            foreach (MutationCharacteristic characteristicData in mutation.CharacteristicData)
                ApplyCharacteristicModifier(characteristicData);

            foreach (long talentId in mutation.NewTalentIds)
                AddTalent(talentId);

            foreach (MutationTrait traitData in mutation.TraitData)
                AddTrait(traitData);

            // The Select is lazy, so each advance is only started when the next line enumerates
            // it. Reading .Result then blocks on each one in turn.
            var tasks = mutation.NewEliteAdvanceNames.Select(s => AddEliteAdvanceAsync(s));

            // Advances that were already present, or that need no further choice, return null and
            // are filtered out.
            var list = tasks.Select(t => t.Result).Where(choices => choices != null).ToList();
            return new ApplyMutationResult(true, list);
        }

        /// <summary>
        /// Adds the mutation's value to the characteristic and makes the result its new minimum. A
        /// value of 0 means a random loss equal to a full roll. A value of -1 means half a roll,
        /// rounded down by integer division: a roll of 7 gives -(7/2) = -3. Any other value is
        /// applied as given.
        /// </summary>
        private void ApplyCharacteristicModifier(MutationCharacteristic characteristicData)
        {
            var characteristic = Character.GetCharacteristicById(characteristicData.CharacteristicId);
            int modifier = characteristicData.Value;
            if (modifier == 0)
                modifier = -1 * Randomizer.GetRandomCharacterisitcModifier();
            else if (modifier == -1)
                modifier = -1 * (Randomizer.GetRandomCharacterisitcModifier() / 2);
            characteristic.Value += modifier;
            characteristic.MinimumValue = characteristic.Value;
        }
        /// <summary>
        /// Grants the talent if the character lacks it, loading it from the talent source. Either
        /// way, the count and the minimum count are set to 1.
        /// </summary>
        private void AddTalent(long talentId)
        {
            TalentDto? hasTalent = Character.GetTalentById(talentId);
            if (hasTalent == null)
            {
                var talent = _talentSource.GetCharacterTalentById(talentId);
                hasTalent = talent;
                Character.AddTalent(talent);
            }
            hasTalent.HowMany = 1;
            hasTalent.MinimumHowMany = hasTalent.HowMany;
        }

        /// <summary>
        /// A missing trait is built from the source using the parsed trait name, level and
        /// characteristic. An existing trait keeps the higher level, so 2 and 3 give 3. If either
        /// level is null, the result is null.
        /// </summary>
        private void AddTrait(MutationTrait traitData)
        {
            var hasTrait = Character.GetTraitById(traitData.TraitId);
            if (hasTrait == null)
            {
                var trait = _traitSource.GetCharacterTraitByType(StandaloneTrait.ParseTraitName(traitData.TraitName), traitData.HowMany, traitData.CharacteristicId);
                Character.AddTrait(trait);
            }
            else
            {
                hasTrait.HowMany = hasTrait.HowMany == null || traitData.HowMany == null ? null : Math.Max(hasTrait.HowMany.Value, traitData.HowMany.Value);
            }
        }
        private async Task<ChoiceResultsChoicesOnlySet?> AddEliteAdvanceAsync(string advanceName)
        {
            // Names are compared with string.Equals, which is ordinal and case-sensitive.
            // SingleOrDefault throws if two advances share this name.
            CharacterData.data.dto.EliteAdvanceData advance = Character.EliteAdvances.SingleOrDefault(advance => advance.Name.Equals(advanceName));
            if (advance == null)
            {
                // A new advance is parsed from its name, its choice changes are applied, and the
                // resolver settles what it can against the adapter. Only the data that still
                // requires a choice is returned.
                var today = EliteAdvance.ParseAdvanceName(advanceName, RequirementsDataSource, PsykerAdvanceFactory);
                EliteAdvanceChoiceResultsSet choiceResults = today.ApplyChoiceChanges(RequirementsDataSource);
                IEliteAdvanceCharacterAdapter<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto> characterAdapter = GetEliteAdvanceAdapter(Character);
                await ChoiceResolver.ResolveChoiceAsync(characterAdapter, choiceResults);

                return choiceResults?.HasAnyChoiceData() == true ? choiceResults.GetDataThatRequiresChoice() : null;
            }
            else
            {
                // Taking the same advance again raises its rating by one and sets the initial
                // rating to match.
                advance.Rating++;
                advance.InitialRating = advance.Rating;
                return null;
            }
        }

        /// <summary>
        /// Subclasses supply the adapter that lets the choice resolver read and change their kind
        /// of character.
        /// </summary>
        protected abstract IEliteAdvanceCharacterAdapter<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto> GetEliteAdvanceAdapter(CharacterDto character);
    }
}
