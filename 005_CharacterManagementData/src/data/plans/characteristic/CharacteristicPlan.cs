/*
 * Adds an UpdateNumber to plans for characteristics and narrows equality so that two plans match
 * only when both their Xp and their UpdateNumber agree.
 */
using System;
using System.Text.Json.Serialization;
using CharacterData.data.dto;

namespace CharacterManagementData.data.plans.characteristic
{
    public abstract class CharacteristicPlan: PlanBase, ICharacteristicPlan, IEquatable<CharacteristicPlan>
    {
        protected CharacteristicPlan(int xp, int priority, int updateNumber): base(xp, priority)
        {
            UpdateNumber = updateNumber;
        }

        protected CharacteristicPlan()
        {
            
        }

        [JsonInclude] public int UpdateNumber
        {
            get;
            protected set;
        }

        public bool Equals(CharacteristicPlan? other)
        {
            if (other == null)
            {
                return false;
            }
            // The base call compares Xp, so plans of 200 XP with update numbers 1 and 2 are not
            // equal.
            return base.Equals(other) && UpdateNumber.Equals(other.UpdateNumber);
        }
        
        public override bool Equals(object obj)
        {
            return ReferenceEquals(this, obj) || Equals(obj as CharacteristicPlan);
        }
    
        /// <summary>
        /// The value tuple mixes the Xp-based base hash with UpdateNumber, so equal plans always
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return (base.GetHashCode(), UpdateNumber).GetHashCode();
        }
    }
}
