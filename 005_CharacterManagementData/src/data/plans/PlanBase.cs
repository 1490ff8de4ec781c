/*
 * Base for experience plans: holds the XP cost, a priority and a free-text comment, defines
 * equality and hashing on Xp alone, and gives subclasses a ClonePlan helper that copies these
 * three values into a new instance of the subclass type.
 */
using System;
using System.Text.Json.Serialization;
using CharacterData.data.dto;

namespace CharacterManagementData.data.plans
{
    public abstract class PlanBase: DtoWithId, IEquatable<PlanBase>, ICloneable
    {
        public abstract object Clone();
        
        protected PlanBase(int xp, int priority)
        {
            Xp = xp;
            Priority = priority;
        }

        protected PlanBase()
        {
            
        }

        [JsonInclude] public int Xp
        {
            get;
            protected init;
        }

        public int Priority { get; set; } 

        public string? Comment { get; set;}
        
        public string GetLabel()
        {
            return this.ToString()??string.Empty;
        }
        
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return Equals(obj as PlanBase);
        }

        /// <summary>
        /// Only Xp is compared, so Priority and Comment do not matter: two plans of 100 XP with
        /// priorities 1 and 5 are equal, and GetHashCode follows the same rule.
        /// </summary>
        public bool Equals(PlanBase? other)
        {
            if (other == null)
            {
                return false;
            }

            return Xp == other.Xp;
        }

        public override int GetHashCode()
        {
            return Xp.GetHashCode();
        }

        /// <summary>
        /// Xp must be set in the object initializer because its init accessor forbids later
        /// assignment; subclasses copy their own extra fields onto the returned clone afterwards.
        /// </summary>
        protected TPlan ClonePlan<TPlan>() where TPlan: PlanBase, new()
        {
            TPlan clone = new TPlan
            {
                Xp = Xp
            };
            clone.Priority = Priority;
            clone.Comment = Comment;
            return clone;
        }
    }
}
