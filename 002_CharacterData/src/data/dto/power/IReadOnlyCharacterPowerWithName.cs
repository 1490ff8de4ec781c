/*
 * Power entry that adds a name, through IPower, and a bought flag.
 */
namespace CharacterData.data.dto.power;

public interface IReadOnlyCharacterPowerWithName : IReadOnlyCharacterPower, IPower
{
    public bool IsBought { get; }
}
