/*
 * Adapter with one method that takes an extended character skill to add.
 */
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill;

public interface ICharacterSkillAdditionAdapter
{
    void AddSkill(ExtendedCharacterSkill skill);
}
