/*
 * Saving configuration for ExtendedCharacterTrait to CharacterTraitEntity, with only
 * SavingMapping's id handling.
 */
using CharacterData.data.dto.trait;
using CharacterData.data.entities;

namespace CharacterData.data.mappings {
    public class ExtendedCharacterTraitMapping : SavingMapping<ExtendedCharacterTrait, CharacterTraitEntity> {
    }
}
