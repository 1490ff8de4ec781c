/*
 * Shared logic for bought elite advances with a rating: the XP needed for the next rating, and XP
 * bookkeeping when the rating changes. Subclasses differ only in MaximumRating and in which state
 * each XP check outcome leads to.
 */
using System;
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;
using WH40kCharacterManager.logic.character.change;

namespace WH40kCharacterManager.logic.elite.state
{
    public abstract class EliteAdvanceWithRatingState : EliteAdvanceBoughtState
    {
        /// <summary>
        /// XP per rating step: reaching rating n costs 200 times n.
        /// </summary>
        private const int RatingXpMultiplier = 200;

        protected EliteAdvanceWithRatingState(ICharacterChangeHandler characterChangeHandler,
            EliteAdvanceData advanceData)
            : base(advanceData)
        {
            CharacterChangeHandler = characterChangeHandler;
            EnabledToChangeRating = true;
        }

        protected ICharacterChangeHandler CharacterChangeHandler { get; }

        public sealed override bool EnabledToChangeRating { get; }

        /// <summary>
        /// The rating can drop by one but never below its starting value. For example,
        /// InitialRating 1 with Rating 3 gives 2, and Rating 1 gives 1.
        /// </summary>
        public sealed override int MinimumRating => Math.Max(AdvanceData.InitialRating, AdvanceData.Rating - 1);

        public sealed override IEliteAdvanceState CheckRequirements(IRequirementsDataSource requirementsDataSource)
        {
            // The next rating costs 200*(Rating+1), so Rating 2 needs at least 600 XP to spend.
            if (requirementsDataSource.Character.XpToSpend <
                (RatingXpMultiplier * (AdvanceData.Rating + 1)))
            {
                return ToHigherRatingUnavailableState();
            }

            return ToHigherRatingAvailableState();
        }

        public sealed override void HandleNewRating(int newRating)
        {
            // Raising the rating from 2 to 3 reports 600 spent. Lowering it from 3 to 2 reports
            // -600, returning the cost of the removed rating.
            int xpDifference = newRating > AdvanceData.Rating
                ? RatingXpMultiplier * newRating
                : -1 * (RatingXpMultiplier * (newRating + 1));
            AdvanceData.Rating = newRating;
            CharacterChangeHandler.HandleXpSpent(xpDifference);
        }

        protected abstract IEliteAdvanceState ToHigherRatingAvailableState();

        protected abstract IEliteAdvanceState ToHigherRatingUnavailableState();
    }
}
