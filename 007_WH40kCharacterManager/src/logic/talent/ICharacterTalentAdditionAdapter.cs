/*
 * Adapter with one method that takes an extended character talent to add.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent;

public interface ICharacterTalentAdditionAdapter
{
    void AddTalent(ExtendedCharacterTalent talent);
}
