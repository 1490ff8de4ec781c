/*
 * Trait source that can also build a character trait from a TraitType, an optional count and an
 * optional characteristic id; the result may be null.
 */
using CharacterData.data.dto.trait;
using CharacterData.data.enums;

namespace CharacterData.io;

public interface ICharacterTraitSource<out CharacterTraitDto> : ITraitSource 
    where CharacterTraitDto: ICharacterTrait
{
    CharacterTraitDto? GetCharacterTraitByType(TraitType type, int? howMany = null, long? characteristicId = null);
}
