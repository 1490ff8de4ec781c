/*
 * Reports the individual minimum unchanged as the minimum for a multiple option.
 */
namespace WH40kCharacterManager.logic.multiple
{
    public sealed class StandardMinimumForMultipleOptionProvider : IMinimumForMultipleOptionProvider
    {
        public int GetMinimumForMultipleOption(int individualMinimum) => individualMinimum;
    }
}
