/*
 * Terminal addition state where further rank changes or plans add nothing.
 */
namespace WH40kCharacterManager.logic.skill.state.addition;

public sealed class SkillAlreadyAddedState : ISkillAdditionState
{
    public ISkillAdditionState HandleRankChangedOrPlanAdded()
    {
        return this;
    }
}
