/*
 * Marks elements that have an empty placeholder form, reported by IsEmpty.
 */
namespace CharacterManagementData.data;

public interface IElementThatCanBeEmpty
{
    bool IsEmpty { get; }
}
