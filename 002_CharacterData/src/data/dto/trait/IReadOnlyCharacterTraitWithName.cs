/*
 * Trait entry extended with a name and a description.
 */
namespace CharacterData.data.dto.trait;

public interface IReadOnlyCharacterTraitWithName: IReadOnlyCharacterTrait
{
    public string Name { get; }
    
    public string Description { get; }
}
