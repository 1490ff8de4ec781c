/*
 * Joins the trait-change-check view with named readable talents and traits, and declares no
 * members. Characteristics need only the plain read-only interface here, while talents and traits
 * must carry names; all three parameters are covariant.
 */
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.character.interfaces.trait;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;

namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacterWithNamesTalentsAndTraits<out CharacteristicDto, out TalentDto, out TraitDto>
    : ICharacterForTraitChangeCheck<CharacteristicDto, TraitDto>, ICharacterWithNamesAndReadableTalents<TalentDto>, ICharacterWithNamesAndReadableTraits<TraitDto>
    where CharacteristicDto : IReadOnlyCharacterCharacteristic
    where TalentDto : IReadOnlyCharacterTalentWithName
    where TraitDto : IReadOnlyCharacterTraitWithName
{
}
