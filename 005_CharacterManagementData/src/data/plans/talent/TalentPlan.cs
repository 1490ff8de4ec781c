/*
 * Adds an UpdateNumber to plans for talents; equality requires matching Xp and UpdateNumber, and
 * the hash is built from both.
 */
using System;
using System.Text.Json.Serialization;
using CharacterData.data.entities.plan;

namespace CharacterManagementData.data.plans.talent;

public abstract class TalentPlan: PlanBase, ITalentPlan, IEquatable<TalentPlan>
{
    protected TalentPlan(int xp, int priority, int updateNumber): base(xp, priority)
    {
        UpdateNumber = updateNumber;
    }

    protected TalentPlan()
    {
            
    }

    [JsonInclude] public int UpdateNumber
    {
        get;
        protected set;
    }
    
    public bool Equals(TalentPlan? other)
    {
        if (other == null)
        {
            return false;
        }
        // PlanBase compares Xp; UpdateNumber must match as well.
        return base.Equals(other) && UpdateNumber.Equals(other.UpdateNumber);
    }

    public override bool Equals(object obj)
    {
        return ReferenceEquals(this, obj) || Equals(obj as TalentPlan);
    }

    /// <summary>
    /// Combines the Xp-based base hash with UpdateNumber so the hash agrees with Equals.
    /// </summary>
    public override int GetHashCode()
    {
        // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
        return (base.GetHashCode(), UpdateNumber).GetHashCode();
    }
}
