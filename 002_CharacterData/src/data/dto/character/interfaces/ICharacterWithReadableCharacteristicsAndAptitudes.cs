/*
 * Combines readable aptitudes and readable characteristics into one contract with no members of
 * its own, so a method can ask for both through a single parameter type. Both type parameters are
 * covariant.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.characteristic;

namespace CharacterData.data.dto.character.interfaces;

public interface ICharacterWithReadableCharacteristicsAndAptitudes<out AptitudeDto, out CharacteristicDto>
    : ICharacterWithReadableAptitudes<AptitudeDto>, ICharacterWithReadableCharacteristics<CharacteristicDto>
    where AptitudeDto : ICharacterAptitude
    where CharacteristicDto : IReadOnlyCharacterCharacteristic
{
}
