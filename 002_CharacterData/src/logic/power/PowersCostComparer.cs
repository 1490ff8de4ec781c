using CharacterData.data.dto.power;

namespace CharacterData.logic.power;

/// <summary>
/// Comparer that is ordering based on <see cref="IPowerFullInfo.Xp"/> in first place and based on its name after this.
/// </summary>
public sealed class PowersCostComparer : PowersNameComparer
{
    /// <inheritdoc />
    protected override int CompareNotNull(IPowerFullInfo first, IPowerFullInfo second)
    {
        // Lower Xp sorts first, and equal Xp falls back to name order. For example, (100, "B")
        // comes before (200, "A"), and (100, "A") before (100, "B"). The base class handles nulls.
        if (first.Xp > second.Xp)
        {
            return 1;
        }

        if (first.Xp < second.Xp)
        {
            return -1;
        }

        return base.CompareNotNull(first, second);
    }
}
