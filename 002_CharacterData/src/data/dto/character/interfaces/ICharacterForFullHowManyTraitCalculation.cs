/*
 * Bundles read access to characteristics under one interface. It declares no members of its own,
 * so implementing the base interface is enough to satisfy it.
 */
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.characteristic;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterForFullHowManyTraitCalculation<out CharacteristicDto> : ICharacterWithReadableCharacteristics<CharacteristicDto>
    where CharacteristicDto : IReadOnlyCharacterCharacteristic
{
}
