/*
 * Provides power lookup by name over a character by forwarding each request to the
 * GetPsychicPowerByName extension, called in its static form. The result is nullable, so callers
 * must handle the case where no power is returned.
 */
using CharacterData.data.dto.character.interfaces.power;
using CharacterData.data.dto.power;

namespace CharacterManagementData.logic.power;

public sealed class ExtendedReadOnlyCharacterPowerAdapter : IReadOnlyCharacterPowerAdapter
{
    private readonly ICharacterWithNamesAndReadablePowers<IReadOnlyCharacterPowerWithName> _character;

    public ExtendedReadOnlyCharacterPowerAdapter(
        ICharacterWithNamesAndReadablePowers<IReadOnlyCharacterPowerWithName> character)
    {
        _character = character;
    }
    
    public IReadOnlyCharacterPower? GetCharacterPowerByName(string name)
    {
        return CharacterWithPowersExtensions.GetPsychicPowerByName(_character, name);
    }
}
