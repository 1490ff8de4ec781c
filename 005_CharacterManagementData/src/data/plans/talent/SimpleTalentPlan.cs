/*
 * Concrete talent plan linked to TalentPlanEntity: it keeps a comment from construction, clones
 * itself including UpdateNumber, and labels itself by update number and Id.
 */
using CharacterData.data.entities.plan;
using GenericServices;
using JetBrains.Annotations;

namespace CharacterManagementData.data.plans.talent;

public sealed class SimpleTalentPlan: TalentPlan,  ILinkToEntity<TalentPlanEntity>
{
    [UsedImplicitly]
    public SimpleTalentPlan(int xp, int priority, int updateNumber, string? comment): base(xp, priority, updateNumber)
    {
        Comment = comment;
    }

    /// <summary>
    /// Intentionally left empty. Please, refer to EfPlanBaseExtension.
    /// </summary>
    public SimpleTalentPlan()
    {
        
    }
    
    public override object Clone()
    {
        // ClonePlan leaves UpdateNumber unset, so the next line copies it.
        var clone = ClonePlan<SimpleTalentPlan>();
        clone.UpdateNumber = UpdateNumber;
        return clone;
    }
    
    public override string ToString()
    {
        return $"update No. {UpdateNumber} (ID: {Id})";
    }
}
