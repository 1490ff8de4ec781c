using CharacterData.data.dto.skill;

namespace CharacterData.logic.skill;

/// <summary>
/// Skills are equal when they are the same skill with the same speciality.
/// </summary>
public sealed class SkillsEqualityComparer<TSkill> : IEqualityComparer<TSkill> where TSkill : IReadOnlyCharacterSkill
{
    public bool Equals(TSkill? x, TSkill? y)
    {
        if (x == null || y == null)
        {
            return x == null && y == null;
        }
        return (x.SkillId, x.Speciality).Equals((y.SkillId, y.Speciality));
    }

    public int GetHashCode(TSkill obj) => HashCode.Combine(obj.SkillId, obj.Speciality);
}
