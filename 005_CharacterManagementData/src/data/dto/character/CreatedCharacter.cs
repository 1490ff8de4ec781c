/*
 * Holds a character under creation whose creation steps, talents and characteristics can be
 * rewritten wholesale. The generic form lets the trait type vary, while the sealed non-generic
 * form fixes it to ExtendedCharacterTrait and links to the character entity.
 */
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using CharacterManagementData.data.dto.characteristic;
using GenericServices;

namespace CharacterManagementData.data.dto.character;

/// <summary>
/// A character while it is being created: the creation steps fill it in.
/// </summary>
public class CreatedCharacter<TraitDto>
    : MoreEditableCharacter<ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower>,
      ICharacterWithEditableCharacteristics,
      ICharacterWithNamesAndFullyEditableTalents<ExtendedCharacterTalent>
    where TraitDto : ExtendedCharacterTrait
{
    /// <summary>
    /// Backing list for CreationSteps. The init accessor and SetCreationSteps both write into this
    /// one list instance rather than replacing it.
    /// </summary>
    private readonly List<CreationStep> _creationSteps = [];

    public sealed override IReadOnlyList<CreationStep> CreationSteps { get => _creationSteps; init => _creationSteps.AddRange(value); }

    /// <summary>
    /// Replaces all steps; clearing first means no earlier step survives the call.
    /// </summary>
    public void SetCreationSteps(IEnumerable<CreationStep> steps)
    {
        _creationSteps.Clear();
        _creationSteps.AddRange(steps);
    }

    public void RemoveTalent(ExtendedCharacterTalent talent) => InternalTalents.Remove(talent);

    /// <summary>
    /// Replaces every characteristic with the given ones, keeping their given order.
    /// </summary>
    public void SetCharacteristics(IEnumerable<ExtendedCharacterCharacteristic> characteristics)
    {
        InternalCharacteristics.Clear();
        InternalCharacteristics.AddRange(characteristics);
    }
}

public sealed class CreatedCharacter : CreatedCharacter<ExtendedCharacterTrait>, ILinkToEntity<CharacterEntity>;
