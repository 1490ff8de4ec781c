/*
 * Adds an UpdateNumber to plans for powers; two power plans are equal only when their Xp and
 * UpdateNumber both match, and hashing follows that pair.
 */
using System;
using System.Text.Json.Serialization;
using CharacterData.data.entities.plan;

namespace CharacterManagementData.data.plans.power
{
    public abstract class PowerPlan: PlanBase, IPowerPlan, IEquatable<PowerPlan>
    {
        protected PowerPlan(int xp, int priority, int updateNumber): base(xp, priority)
        {
            UpdateNumber = updateNumber;
        }

        protected PowerPlan()
        {
            
        }

        [JsonInclude] public int UpdateNumber
        {
            get;
            protected set;
        }
        
        public bool Equals(PowerPlan? other)
        {
            if (other == null)
            {
                return false;
            }
            // Xp is checked by PlanBase first; equal Xp with a different UpdateNumber still yields
            // false.
            return base.Equals(other) && UpdateNumber.Equals(other.UpdateNumber);
        }
    
        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || Equals(obj as PowerPlan);
        }
    
        /// <summary>
        /// Hashes the pair of base hash and UpdateNumber so the result agrees with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return (base.GetHashCode(), UpdateNumber).GetHashCode();
        }
    }
}
