/*
 * Rated, bought state in which the XP check for the next rating failed, so MaximumRating equals
 * the current rating and the rating cannot rise. A later passed check moves to the available
 * variant with the same data and change handler.
 */
using CharacterData.data.dto;
using WH40kCharacterManager.logic.character.change;

namespace WH40kCharacterManager.logic.elite.state
{
    public sealed class EliteAdvanceWithHigherRatingUnavailableState : EliteAdvanceWithRatingState
    {
        public EliteAdvanceWithHigherRatingUnavailableState(ICharacterChangeHandler characterChangeHandler,
            EliteAdvanceData advanceData)
            : base(characterChangeHandler, advanceData)
        {

        }

        public override int MaximumRating => AdvanceData.Rating;

        protected override IEliteAdvanceState ToHigherRatingAvailableState()
        {
            return new EliteAdvanceWithHigherRatingAvailableState(CharacterChangeHandler, AdvanceData);
        }

        protected override IEliteAdvanceState ToHigherRatingUnavailableState() => this;
    }
}
