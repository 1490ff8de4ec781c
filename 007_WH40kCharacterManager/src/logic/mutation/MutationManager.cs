/*
 * Fixes the generic mutation manager to this program's Character, the Extended* item types and the
 * updatable talent source, and supplies the elite-advance adapter the base class needs.
 * Construction passes every dependency to the base unchanged, including a randomizer that is null
 * when omitted. The only behaviour added here is GetEliteAdvanceAdapter. It wraps the given
 * character in a new EliteAdvanceCharacterAdapter, so the base can add elite advances, skills,
 * talents, traits and powers and clear plans through that adapter.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.trait;
using CharacterData.io;
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.mutation;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.elite;
using WH40kCharacterManager.logic.elite.choiceResult;

namespace WH40kCharacterManager.logic.mutation
{
    public sealed class MutationManager :
        MutationManager<
            ExtendedCharacterAptitude,
            ExtendedCharacterCharacteristic,
            ExtendedCharacterSkill,
            ExtendedCharacterTalent,
            ExtendedCharacterTrait,
            ExtendedCharacterPower,
            ExtendedCharacterMutation,
            ExtendedCharacterMalignancy,
            Character,
            IUpdateableCharacterTalentSource,
            IEliteAdvanceChoiceResolver<Character>>
    {
        /// <summary>
        /// The randomizer parameter is optional; leaving it out passes null on to the base
        /// constructor.
        /// </summary>
        public MutationManager(Character character,
            IEliteAdvanceChoiceResolver<Character> choiceResolver,
            IRequirementsDataSource requirementsDataSource,
            IUpdateableCharacterTalentSource talentSource,
            ICharacterTraitSource<ExtendedCharacterTrait> traitSource,
            IPsykerAdvanceFactory psykerAdvanceFactory,
            Randomizer? randomizer = null)
            : base(character, choiceResolver, requirementsDataSource, talentSource, traitSource,
                psykerAdvanceFactory, randomizer)
        {
        }

        /// <summary>
        /// Each call creates a new adapter around the character it is given, typed as the Character
        /// specialisation of the adapter.
        /// </summary>
        protected override IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower> GetEliteAdvanceAdapter(Character character)
        {
            return new EliteAdvanceCharacterAdapter<Character>(character);
        }
    }
}
