/*
 * Contract for any element that exposes a read-only Label string.
 */
namespace CharacterData.data;

public interface IElementWithLabel {
    string Label { get; }
}
