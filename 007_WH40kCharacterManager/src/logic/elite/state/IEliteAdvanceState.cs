/*
 * State of one elite advance, exposing bought and enabled flags plus the current, minimum and
 * maximum rating. Requirement checks return the next state, while HandleNewRating returns nothing.
 */
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;

namespace WH40kCharacterManager.logic.elite.state;

public interface IEliteAdvanceState
{
    bool AlreadyBought { get; }
    bool EnabledToBuy { get; }
    bool EnabledToChangeRating { get; }
    int CurrentRating { get; }
    int MinimumRating { get; }
    int MaximumRating { get; }
    IEliteAdvanceState CheckRequirements(IRequirementsDataSource requirementsDataSource);
    void HandleNewRating(int newRating);
}
