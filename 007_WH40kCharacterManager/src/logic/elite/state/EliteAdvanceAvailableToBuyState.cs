/*
 * Not-bought state in which buying is enabled. A passed requirements check keeps this same
 * instance; a failed one returns a new unavailable state for the same advance.
 */
using CharacterManagementData.logic.elite;

namespace WH40kCharacterManager.logic.elite.state
{
    public sealed class EliteAdvanceAvailableToBuyState : EliteAdvanceNotBoughtState
    {
        public EliteAdvanceAvailableToBuyState(EliteAdvance eliteAdvance)
            : base(eliteAdvance, true)
        {

        }

        protected override IEliteAdvanceState ToAvailableToBuyState() => this;

        protected override IEliteAdvanceState ToUnavailableToBuyState() =>
            new EliteAdvanceUnavailableToBuyState(EliteAdvance);
    }
}
