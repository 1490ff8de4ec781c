/*
 * Exposes only the skill-adding operation of a Character through ICharacterSkillAdditionAdapter,
 * and passes each AddSkill call straight to the wrapped character.
 */
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill;

public sealed class CharacterSkillAdditionAdapter : ICharacterSkillAdditionAdapter
{
    private readonly Character _character;

    public CharacterSkillAdditionAdapter(Character character)
    {
        _character = character;
    }

    public void AddSkill(ExtendedCharacterSkill skill)
    {
        _character.AddSkill(skill);
    }
}
