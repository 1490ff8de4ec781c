/*
 * Initial addition state that adds the skill to the character on the first rank change or new
 * plan. It then returns SkillAlreadyAddedState, and callers must keep that returned state so the
 * skill is added only once.
 */
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.logic.skill.state.addition;

public sealed class SkillNotAddedState : ISkillAdditionState
{
    private readonly ICharacterSkillAdditionAdapter _character;
    private readonly ExtendedCharacterSkill _skill;

    public SkillNotAddedState(ICharacterSkillAdditionAdapter character, ExtendedCharacterSkill power)
    {
        _character = character;
        _skill = power;
    }

    public ISkillAdditionState HandleRankChangedOrPlanAdded()
    {
        _character.AddSkill(_skill);
        return new SkillAlreadyAddedState();
    }
}
