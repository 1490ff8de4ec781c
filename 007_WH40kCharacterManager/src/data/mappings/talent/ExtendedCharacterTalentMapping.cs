using CharacterData.data.entities.talent;
using CharacterData.data.mappings;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.data.mappings.talent;

/// <summary>
/// Closes the generic saving mapping over the extended talent DTO and its talent entity, with no
/// added members.
/// </summary>
public sealed class ExtendedCharacterTalentMapping
    : SavingMapping<ExtendedCharacterTalent, CharacterTalentEntity>;
