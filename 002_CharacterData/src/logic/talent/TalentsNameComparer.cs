using CharacterData.data.dto.talent;

namespace CharacterData.logic.talent;

/// <summary>
/// Comparer that is ordering based on <see cref="ITalentWithName.Name"/>
/// </summary>
public class TalentsNameComparer<TTalent> : IComparer<TTalent> where TTalent : ITalentWithName
{
    /// <inheritdoc />
    public int Compare(TTalent? first, TTalent? second)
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
    /// Only called when both arguments are not null. Order based on <see cref="ITalentWithName.Name"/>.
    /// </summary>
    protected virtual int CompareNotNull(TTalent first, TTalent second)
    {
        return String.Compare(first.Name, second.Name);
    }
}
