/*
 * Exposes only the power-adding operation of a Character through ICharacterPowerAdditionAdapter,
 * and passes each AddPower call straight to the wrapped character.
 */
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.power;

namespace WH40kCharacterManager.logic.power;

public sealed class CharacterPowerAdditionAdapter : ICharacterPowerAdditionAdapter
{
    private readonly Character _character;

    public CharacterPowerAdditionAdapter(Character character)
    {
        _character = character;
    }

    public void AddPower(ExtendedCharacterPower power)
    {
        _character.AddPower(power);
    }
}
