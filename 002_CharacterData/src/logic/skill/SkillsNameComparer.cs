using CharacterData.data.dto.skill;

namespace CharacterData.logic.skill;

/// <summary>
/// Comparer that is ordering based on <see cref="ISkill.Name"/>
/// </summary>
public class SkillsNameComparer<TSkill> : IComparer<TSkill> where TSkill : ISkill
{
    /// <inheritdoc />
    public int Compare(TSkill? first, TSkill? second)
    {
        if (first == null && second == null)
        {
            return 0;
        }
        if (first == null)
        {
            return -1;
        }
        if (second == null)
        {
            return 1;
        }
        return CompareNotNull(first, second);
    }

    /// <summary>
    /// Only called when both arguments are not null. Order based on <see cref="ISkill.Name"/>.
    /// </summary>
    protected virtual int CompareNotNull(TSkill first, TSkill second)
    {
        return String.Compare(first.Name, second.Name);
    }
}
