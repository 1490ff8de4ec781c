using CharacterData.data.dto.power;

namespace CharacterData.logic.power;

/// <summary>
/// Comparer that is ordering based on <see cref="IPowerFullInfo.Name"/>
/// </summary>
public class PowersNameComparer : IComparer<IPowerFullInfo>
{
    /// <inheritdoc />
    public int Compare(IPowerFullInfo? first, IPowerFullInfo? second)
    {
        // Null sorts before any power, and two nulls are equal.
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
    /// Only called when both arguments are not null. Order based on <see cref="IPowerFullInfo.Name"/>.
    /// </summary>
    protected virtual int CompareNotNull(IPowerFullInfo first, IPowerFullInfo second)
    {
        // String.Compare(string, string) is culture-sensitive and uses the current culture, so the
        // order can differ between cultures. A null name sorts first.
        return String.Compare(first.Name, second.Name);
    }
}
