/*
 * Always reports zero as the minimum for a multiple option, ignoring the individual minimum.
 */
namespace WH40kCharacterManager.logic.multiple
{
    public sealed class MasterMinimumForMultipleOptionProvider : IMinimumForMultipleOptionProvider
    {
        public int GetMinimumForMultipleOption(int individualMinimum) => 0;
    }
}
