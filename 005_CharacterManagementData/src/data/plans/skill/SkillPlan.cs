/*
 * Adds a Rank to plans for skills; two skill plans are equal only when both Xp and Rank match, and
 * the hash combines the same two values.
 */
using System;
using System.Text.Json.Serialization;
using CharacterData.data.dto;

namespace CharacterManagementData.data.plans.skill;

public abstract class SkillPlan: PlanBase, ISkillPlan, IEquatable<SkillPlan>
{
    protected SkillPlan(int xp, int priority, int rank): base(xp, priority)
    {
        Rank = rank;
    }

    protected SkillPlan()
    {
            
    }

    [JsonInclude] public int Rank
    {
        get;
        protected set;
    }
    
    public bool Equals(SkillPlan? other)
    {
        if (other == null)
        {
            return false;
        }
        // E.g. two plans of 300 XP for ranks 2 and 3 differ because their Rank does.
        return base.Equals(other) && Rank.Equals(other.Rank);
    }

    public override bool Equals(object obj)
    {
        return ReferenceEquals(this, obj) || Equals(obj as SkillPlan);
    }

    public override int GetHashCode()
    {
        // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
        return (base.GetHashCode(), Rank).GetHashCode();
    }
}
