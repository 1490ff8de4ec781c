/*
 * Full labelled talent record that adds a description, a tier and a multiple flag.
 */
namespace CharacterData.data.dto.talent;

public interface ITalentFullInfo : ITalentWithName, IElementWithLabel
{
    public string Description { get; }
    public int Tier { get; }
    public bool IsMultiple { get; }
}
