/*
 * Saving configuration for EliteAdvanceData to EliteAdvanceEntity, with only SavingMapping's id
 * handling.
 */
using CharacterData.data.dto;
using CharacterData.data.entities;

namespace CharacterData.data.mappings {
    public class EliteAdvanceMapping : SavingMapping<EliteAdvanceData, EliteAdvanceEntity> {
    }
}
