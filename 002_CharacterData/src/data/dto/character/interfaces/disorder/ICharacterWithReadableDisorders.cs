
/*
 * Exposes a character's disorders as a covariant read-only list.
 */
namespace CharacterData.data.dto.character.interfaces.disorder;

public interface ICharacterWithReadableDisorders <out DiscorderDto> 
    where DiscorderDto : IDisorder
{
    IReadOnlyList<DiscorderDto> Disorders { get; }
}
