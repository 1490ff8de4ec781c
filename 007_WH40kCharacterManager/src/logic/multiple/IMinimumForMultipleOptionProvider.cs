/*
 * Maps an individual minimum to the minimum used for a multiple option.
 */
namespace WH40kCharacterManager.logic.multiple;

public interface IMinimumForMultipleOptionProvider
{
    int GetMinimumForMultipleOption(int individualMinimum);
}
