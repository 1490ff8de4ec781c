/*
 * Concrete power plan linked to PowerPlanEntity: it stores a comment on construction, clones
 * itself with every plan field including UpdateNumber, and labels itself by update number and Id.
 */
using CharacterData.data.entities.plan;
using GenericServices;
using JetBrains.Annotations;

namespace CharacterManagementData.data.plans.power
{
    public sealed class SimplePowerPlan: PowerPlan,  ILinkToEntity<PowerPlanEntity>
    {
        [UsedImplicitly]
        public SimplePowerPlan(int xp, int priority, int updateNumber, string? comment): base(xp, priority, updateNumber)
        {
            Comment = comment;
        }

        /// <summary>
        /// Intentionally left empty. Please, refer to EfPlanBaseExtension.
        /// </summary>
        public SimplePowerPlan()
        {
        
        }
    
        /// <summary>
        /// ClonePlan carries Xp, Priority and Comment only, so UpdateNumber is copied here by hand.
        /// </summary>
        public override object Clone()
        {
            var clone = ClonePlan<SimplePowerPlan>();
            clone.UpdateNumber = UpdateNumber;
            return clone;
        }
    
        public override string ToString()
        {
            // Produces text such as "update No. 3 (ID: 12)", which PlanBase.GetLabel returns.
            return $"update No. {UpdateNumber} (ID: {Id})";
        }
    }
}
