/*
 * Binds the generic mutation manager to CreatedCharacter and its extended DTO types. The trait
 * type stays generic, so one manager serves any ExtendedCharacterTrait subtype. Its only logic is
 * choosing the elite-advance adapter that the base class hands to the choice resolver.
 */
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
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.mutation
{
    /// <summary>
    /// All type parameters except TraitDto are fixed here to the extended character DTOs and the
    /// matching talent source and resolver.
    /// </summary>
    public sealed class MutationManagerForCreatedCharacter<TraitDto> : MutationManager<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower, ExtendedCharacterMutation, 
        ExtendedCharacterMalignancy, CreatedCharacter<TraitDto>, ICharacterTalentSource<ITalentFullInfo, ExtendedCharacterTalent>, IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower>>
        where TraitDto : ExtendedCharacterTrait
    {
        /// <summary>
        /// Passes every dependency straight to the base class; a null randomizer makes the base
        /// create its own.
        /// </summary>
        public MutationManagerForCreatedCharacter(CreatedCharacter<TraitDto> character,
            IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower> choiceResolver,
           IRequirementsDataSource requirementsDataSource,
            ICharacterTalentSource<ITalentFullInfo, ExtendedCharacterTalent> talentSource,
            CharacterData.io.ICharacterTraitSource<TraitDto> traitSource,
            IPsykerAdvanceFactory psykerAdvanceFactory,
            Randomizer? randomizer = null) : base(character, choiceResolver, requirementsDataSource,
                talentSource, traitSource, psykerAdvanceFactory, randomizer)
        {
        }

        /// <summary>
        /// A new adapter wrapping the same character is made on each call, once per new elite
        /// advance.
        /// </summary>
        protected override IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower> GetEliteAdvanceAdapter(CreatedCharacter<TraitDto> character)
        {
            return new EliteAdvanceCreatedCharacterAdapter<TraitDto>(character);
        }
    }
}
