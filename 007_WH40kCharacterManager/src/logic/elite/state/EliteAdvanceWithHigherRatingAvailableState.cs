/*
 * Rated, bought state in which the character can afford the next rating, so the maximum is one
 * above the current rating, for example 3 when Rating is 2. A passed XP check keeps this instance;
 * a failed one switches to the unavailable variant.
 */
using CharacterData.data.dto;
using WH40kCharacterManager.logic.character.change;

namespace WH40kCharacterManager.logic.elite.state
{
    public sealed class EliteAdvanceWithHigherRatingAvailableState : EliteAdvanceWithRatingState
    {
        public EliteAdvanceWithHigherRatingAvailableState(ICharacterChangeHandler characterChangeHandler,
            EliteAdvanceData advanceData)
            : base(characterChangeHandler, advanceData)
        {

        }

        public override int MaximumRating => AdvanceData.Rating + 1;

        protected override IEliteAdvanceState ToHigherRatingAvailableState() => this;

        protected override IEliteAdvanceState ToHigherRatingUnavailableState() =>
            new EliteAdvanceWithHigherRatingUnavailableState(CharacterChangeHandler, AdvanceData);
    }
}
