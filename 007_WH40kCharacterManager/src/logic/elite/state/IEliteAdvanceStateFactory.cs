/*
 * Factory that produces the state object for a given elite advance.
 */
using CharacterManagementData.logic.elite;

namespace WH40kCharacterManager.logic.elite.state;

public interface IEliteAdvanceStateFactory
{
    IEliteAdvanceState GetState(EliteAdvance advance);
}
