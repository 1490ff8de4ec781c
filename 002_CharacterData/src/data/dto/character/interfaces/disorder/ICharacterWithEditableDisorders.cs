
/*
 * Adds disorder insertion to the readable list; the type parameter stays invariant because
 * AddDisorder takes it as input.
 */
namespace CharacterData.data.dto.character.interfaces.disorder;

public interface ICharacterWithEditableDisorders <DiscorderDto> : ICharacterWithReadableDisorders<DiscorderDto>
    where DiscorderDto : class, IDisorder
{
    void AddDisorder(DiscorderDto disorder);
}
