/*
 * Signals that no malignancy's range covers a roll, quoting that roll.
 */
namespace CharacterManagementData.exceptions;

public class MalignancyMissingException : Exception
{
    public MalignancyMissingException(int malignancyRoll)
        : base($"Could not find a malignancy for roll {malignancyRoll}")
    {
    }
}
