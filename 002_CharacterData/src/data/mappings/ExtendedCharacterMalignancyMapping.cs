/*
 * Saving configuration for ExtendedCharacterMalignancy to CharacterMalignancyEntity, adding
 * nothing to SavingMapping's id matching and new-id hook.
 */
using CharacterData.data.dto.malignancy;
using CharacterData.data.entities;

namespace CharacterData.data.mappings {
    public class ExtendedCharacterMalignancyMapping : SavingMapping<ExtendedCharacterMalignancy, 
        CharacterMalignancyEntity> {
    }
}
