/*
 * Plans buying one more instance of a talent, tied to the talent DTO it updates. New plans come
 * only from CreateNew, which uses the talent description as the comment, or from a saved entity,
 * which restores id and comment. A plan is possible only with enough XP, an update number exactly
 * one above the talent's current count, and met talent requirements. Performing, removing and
 * describing requirements all go through the talent and its update handler.
 */
using CharacterData.data.entities.plan;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;
using GenericServices;
using System;
using System.Text;
using WH40kCharacterManager.data.dto.talent;
using ExtendedCharacterTalent = WH40kCharacterManager.data.dto.talent.ExtendedCharacterTalent;

namespace WH40kCharacterManager.data.plans;

public sealed class TalentPlan
    : CharacterManagementData.data.plans.talent.TalentPlan, IPlan, IEquatable<TalentPlan>, ILinkToEntity<TalentPlanEntity>
{
    private readonly ExtendedCharacterTalent _talentToUpdate;

    public TalentPlan(TalentPlanEntity planEntity, ExtendedCharacterTalent talentToUpdate)
        : this(talentToUpdate, planEntity.xp, planEntity.priority, planEntity.updateNumber)
    {
        Id = planEntity.id;
        Comment = planEntity.comment;
    }
    private TalentPlan(ExtendedCharacterTalent talentToUpdate, int xp, int priority, int updateNumber)
        : base(xp, priority, updateNumber) => _talentToUpdate = talentToUpdate;

    /// <summary>
    /// The private constructor makes this the only way to build a new plan outside the entity
    /// constructor, so every new plan starts with the description as its comment.
    /// </summary>
    public static TalentPlan CreateNew(ExtendedCharacterTalent talentToUpdate, int xp, int priority, int updateNumber)
        => new(talentToUpdate, xp, priority, updateNumber) { Comment = talentToUpdate.Description };

    public bool Equals(TalentPlan other)
        => base.Equals(other)
            && _talentToUpdate.Name == other._talentToUpdate.Name
            && _talentToUpdate.Speciality == other._talentToUpdate.Speciality;

    public override bool Equals(object obj)
        => ReferenceEquals(this, obj) || Equals(obj as TalentPlan);

    public override int GetHashCode()
        => (base.GetHashCode(), _talentToUpdate.Name, _talentToUpdate.Speciality).GetHashCode();
    public override string ToString()
    {
        StringBuilder resultBuilder = new(_talentToUpdate.Name);
        if (_talentToUpdate.IsSpecialist)
        {
            resultBuilder.Append($" ({_talentToUpdate.Speciality})");
        }
        // The number is shown only for repeated purchases: update 1 gives "Name", update 2 gives
        // "Name (No. 2)".
        if (1 < UpdateNumber)
        {
            resultBuilder.Append($" (No. {UpdateNumber})");
        }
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
        // Example: a talent held once allows only update number 2.
        if (UpdateNumber - _talentToUpdate.HowMany != 1)
        {
            return false;
        }
        // The cheaper XP and count checks run first; talent requirements are checked last.
        return _talentToUpdate.CheckRequirements(requirementsDataSource);
    }

    /// <summary>
    /// Unlike the skill plan, no target value is passed; the handler upgrades the talent by one
    /// step.
    /// </summary>
    public void Perform() => _talentToUpdate.UpdateHandler.UpgradeFromPlan();

    public void HandleRemoval()
    {
        // The plan leaves the talent's list before the handler and the event subscribers are told.
        _talentToUpdate.Plans.Remove(this);
        _talentToUpdate.UpdateHandler.HandlePlanRemoved();
        PlanRemoved?.Invoke(this);
    }

    public bool TryToRemove()
        => _talentToUpdate.UpdateHandler.TryToRemovePlan(this);

    public string? GetRequirementsDescription()
        => _talentToUpdate.GetRequirementsText(Xp);

    /// <summary>
    /// Bypasses CreateNew, so the comment is copied from this plan rather than reset to the
    /// description, and the Id is not copied.
    /// </summary>
    public override object Clone()
        => new TalentPlan(_talentToUpdate, Xp, Priority, UpdateNumber)
        {
            Comment = Comment
        };
}
