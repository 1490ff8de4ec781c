/*
 * Maps CharacterTalent to CharacterTalentEntity, relying entirely on SavingMapping with no
 * configuration of its own.
 */
using CharacterData.data.dto.character;
using CharacterData.data.entities.talent;
using CharacterData.data.mappings;
using CharacterManagementData.data.dto.talent;

namespace CharacterManagementData.data.mappings.talent;

public class CharacterTalentMapping: SavingMapping<CharacterTalent, CharacterTalentEntity>;
