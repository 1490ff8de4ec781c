/*
 * Saving configuration for CreationStep to CreationStepEntity, with only SavingMapping's id
 * handling.
 */
using CharacterData.data.dto.creationStep;
using CharacterData.data.entities;

namespace CharacterData.data.mappings {
    public class CreationStepMapping : SavingMapping<CreationStep, CreationStepEntity> {
    }
}
