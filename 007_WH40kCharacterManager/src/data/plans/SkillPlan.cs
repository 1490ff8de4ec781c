/*
 * Plans raising one skill to a target rank, tied to the skill DTO it updates. Equality and hashing
 * add the skill's name and speciality to the base plan's values. A plan is possible only when the
 * character has enough XP and the target rank is exactly one above the current rank. Performing
 * and removing go through the skill's update handler.
 */
using CharacterData.data.entities.plan;
using CharacterManagementData.logic;
using GenericServices;
using System;
using System.Text;
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.data.plans;

public sealed class SkillPlan
    : CharacterManagementData.data.plans.skill.SkillPlan, IPlan, IEquatable<SkillPlan>, ILinkToEntity<SkillPlanEntity>
{
    private readonly ExtendedCharacterSkill _skillToUpdate;

    public SkillPlan(ExtendedCharacterSkill skillToUpdate, int xp, int priority, int rank)
        : base(xp, priority, rank)
    {
        _skillToUpdate = skillToUpdate;
    }
    /// <summary>
    /// Restores a saved plan, copying its id and comment on top of the XP, priority and rank.
    /// </summary>
    public SkillPlan(SkillPlanEntity planEntity, ExtendedCharacterSkill skillToUpdate)
        : this(skillToUpdate, planEntity.xp, planEntity.priority, planEntity.rank)
    {
        Id = planEntity.id;
        Comment = planEntity.comment;
    }

    public bool Equals(SkillPlan other)
        => base.Equals(other)
            && _skillToUpdate.Name == other._skillToUpdate.Name
            && _skillToUpdate.Speciality == other._skillToUpdate.Speciality;

    public override bool Equals(object obj)
        => ReferenceEquals(this, obj) || Equals(obj as SkillPlan);

    public override int GetHashCode()
        => (base.GetHashCode(), _skillToUpdate.Name, _skillToUpdate.Speciality).GetHashCode();

    public override string ToString()
    {
        var resultBuilder = new StringBuilder(_skillToUpdate.Name);
        // Example: skill "Lore", speciality "Xenos", rank 2 gives "Lore (Xenos) (rank No. 2)".
        if (_skillToUpdate.IsSpecialist)
        {
            resultBuilder.Append($" ({_skillToUpdate.Speciality})");
        }
        resultBuilder.Append($" (rank No. {Rank})");
        return resultBuilder.ToString();
    }

    // OVERRIDE TO HANDLE SEVERAL IMPLEMENTATIONS
    string IPlan.GetLabel() => base.GetLabel();

    public event HandlePlanRemoved? PlanRemoved;

    public bool CheckIfPossible(IRequirementsDataSource requirementsDataSource)
    {
        if (requirementsDataSource.Character.XpToSpend < Xp)
        {
            return false;
        }
        // Example: current rank 1 with plan rank 2 passes, while plan rank 3 fails until rank 2 is
        // reached.
        return Rank - _skillToUpdate.Rank == 1;
    }

    public void Perform()
        => _skillToUpdate.UpdateHandler.UpdateFromPlan(Rank);

    /// <summary>
    /// The plan leaves the skill's list before the handler and the event subscribers are told, so
    /// both see the list without it.
    /// </summary>
    public void HandleRemoval()
    {
        _skillToUpdate.Plans.Remove(this);
        _skillToUpdate.UpdateHandler.HandlePlanRemoved();
        PlanRemoved?.Invoke(this);
    }

    public bool TryToRemove()
        => _skillToUpdate.UpdateHandler.TryToRemovePlan(this);

    public string? GetRequirementsDescription() => null;

    /// <summary>
    /// The copy keeps the same skill and the comment, but the Id is not copied.
    /// </summary>
    public override object Clone() => new SkillPlan(_skillToUpdate, Xp, Priority, Rank) { Comment = Comment };
}
