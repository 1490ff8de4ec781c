/*
 * Skill addition state; a rank change or an added plan returns the next state.
 */
namespace WH40kCharacterManager.logic.skill.state.addition;

public interface ISkillAdditionState
{
    ISkillAdditionState HandleRankChangedOrPlanAdded();
}
