/*
 * Chooses the starting state for an elite advance by looking up the character's own data for that
 * advance type. The three stored dependencies are used only inside GetState. The character is used
 * for the lookup, the requirements data source for the follow-up check, and the change handler is
 * given to rated states so that later rating changes can report XP.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;
using WH40kCharacterManager.logic.character.change;
using CharacterEliteAdvanceDataInterface =
    CharacterData.data.dto.character.interfaces.ICharacterWithReadableEliteAdvanceData<
        CharacterData.data.dto.EliteAdvanceData>;

namespace WH40kCharacterManager.logic.elite.state
{
    public sealed class EliteAdvanceStateFactory : IEliteAdvanceStateFactory
    {
        private readonly ICharacterChangeHandler _characterChangeHandler;
        private readonly IRequirementsDataSource _requirementsDataSource;
        private readonly CharacterEliteAdvanceDataInterface _character;

        public EliteAdvanceStateFactory(ICharacterChangeHandler characterChangeHandler,
            IRequirementsDataSource requirementsDataSource, CharacterEliteAdvanceDataInterface character)
        {
            _characterChangeHandler = characterChangeHandler;
            _requirementsDataSource = requirementsDataSource;
            _character = character;
        }

        public IEliteAdvanceState GetState(EliteAdvance advance)
        {
            var characterAdvance = _character.GetAdvanceByType(advance.Type);
            // Not owned: the state starts as unavailable, and CheckRequirements switches it to
            // available if the advance's requirements are met.
            if (characterAdvance is null)
                return new EliteAdvanceUnavailableToBuyState(advance).CheckRequirements(_requirementsDataSource);

            // Owned without a rating: the fixed state is returned without a check, since its
            // CheckRequirements would only return itself.
            if (advance.HasRating == false)
            {
                IEliteAdvanceState state = new EliteAdvanceWithoutRatingBoughtState(characterAdvance);
                return state;
            }

            return new EliteAdvanceWithHigherRatingUnavailableState(_characterChangeHandler, characterAdvance)
                .CheckRequirements(_requirementsDataSource);
        }
    }
}
