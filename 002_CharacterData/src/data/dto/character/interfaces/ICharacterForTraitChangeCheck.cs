/*
 * Adds readable traits to the characteristic view of ICharacterForFullHowManyTraitCalculation and
 * declares nothing itself. Both DTO parameters are out, so the interface is covariant.
 */
using CharacterData.data.dto.character.interfaces.trait;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.trait;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterForTraitChangeCheck<out CharacteristicDto, out TraitDto>
    : ICharacterForFullHowManyTraitCalculation<CharacteristicDto>, ICharacterWithReadableTraits<TraitDto>
    where CharacteristicDto : IReadOnlyCharacterCharacteristic
    where TraitDto : IReadOnlyCharacterTrait
{
}
