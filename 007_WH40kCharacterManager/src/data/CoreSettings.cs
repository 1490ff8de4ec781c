/*
 * Settings for rows per page, master mode and screen height; Default gives 10 rows, master mode
 * off and a height of 800.
 */
namespace WH40kCharacterManager.data;

public sealed record CoreSettings(int RowsPerPage, bool IsMasterMode, int ScreenHeight)
{
    public static CoreSettings Default { get; } = new(10, false, 800);
}
