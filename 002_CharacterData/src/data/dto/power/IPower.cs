/*
 * Minimal power contract that exposes only a name.
 */
namespace CharacterData.data.dto.power;

public interface IPower
{
    public string Name { get; }
}
