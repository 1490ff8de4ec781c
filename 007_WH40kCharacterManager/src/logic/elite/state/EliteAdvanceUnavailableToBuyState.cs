/*
 * Not-bought state in which buying is disabled. A failed requirements check keeps this instance; a
 * passed one returns a new available state for the same advance.
 */
using CharacterManagementData.logic.elite;

namespace WH40kCharacterManager.logic.elite.state
{
    public sealed class EliteAdvanceUnavailableToBuyState : EliteAdvanceNotBoughtState
    {
        public EliteAdvanceUnavailableToBuyState(EliteAdvance eliteAdvance)
            : base(eliteAdvance, false)
        {

        }

        protected override IEliteAdvanceState ToAvailableToBuyState() =>
            new EliteAdvanceAvailableToBuyState(EliteAdvance);

        protected override IEliteAdvanceState ToUnavailableToBuyState() => this;
    }
}
