/*
 * Asks for one elite advance type out of the given indexed list.
 */
using CharacterData.data.enums;

namespace WH40kCharacterManager.gui.elite;

public interface IEliteAdvanceChoiceHandler
{
    EliteAdvanceType GetChosenEliteAdvanceType(
        IReadOnlyList<EliteAdvanceType> eliteAdvanceTypesToChooseFrom);
}
