/*
 * Bought state for an elite advance with no rating. Rating change stays disabled and the minimum
 * and maximum stay zero, since these properties are never assigned. CheckRequirements returns this
 * same instance, so the state never changes, and HandleNewRating always throws.
 */
using System;
using CharacterData.data.dto;
using CharacterManagementData.logic;

namespace WH40kCharacterManager.logic.elite.state
{
    public sealed class EliteAdvanceWithoutRatingBoughtState : EliteAdvanceBoughtState
    {
        public EliteAdvanceWithoutRatingBoughtState(EliteAdvanceData advanceData)
            : base(advanceData)
        {

        }

        public override bool EnabledToChangeRating { get; }

        public override int MinimumRating { get; }

        public override int MaximumRating { get; }

        public override IEliteAdvanceState CheckRequirements(IRequirementsDataSource requirementsDataSource) => this;

        public override void HandleNewRating(int newRating)
        {
            throw new InvalidOperationException($"Elite Advance {AdvanceData} doesn't have rating");
        }
    }
}
