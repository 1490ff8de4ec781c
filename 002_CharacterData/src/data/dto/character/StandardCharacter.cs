/*
 * Specialises CharacterBase for a character whose base values are fixed at construction. Active,
 * Wounds and Fate are init-only, with Wounds required. CreationSteps gets a sealed override that
 * defaults to an empty list. Every entry type stays generic, and the class adds the
 * IEditableCharacter view on top of the base interfaces.
 */
using System.Text.Json.Serialization;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.disorder;
using CharacterData.data.dto.character.interfaces.power;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.character.interfaces.trait;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;
using System.ComponentModel;

namespace CharacterData.data.dto.character;

public abstract class StandardCharacter<
    AptitudeDto, 
    CharacteristicDto, 
    SkillDto, 
    TalentDto, 
    TraitDto, 
    PowerDto, 
    MutationDto, 
    MalignancyDto
> : CharacterBase<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, MutationDto, MalignancyDto>, 
    IEditableCharacter<TalentSet, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, MutationDto, MalignancyDto>
    where AptitudeDto : class, ICharacterAptitude
    where CharacteristicDto : ICharacterCharacteristic
    where SkillDto : ICharacterSkill
    where TalentDto : ICharacterTalent
    where TraitDto : ICharacterTrait
    where PowerDto : ICharacterPower
    where MutationDto : ICharacterMutation
    where MalignancyDto : ICharacterMalignancy
{
    /// <summary>
    /// Init-only, so unlike MoreEditableCharacter it cannot be toggled after creation.
    /// </summary>
    public bool Active { get; init; } = true;
    
    /// <summary>
    /// An initialiser value replaces this empty list outright, unlike the base collection
    /// properties, which append. Being sealed stops further subclasses from redefining it.
    /// </summary>
    public sealed override IReadOnlyList<CreationStep> CreationSteps { get; init; } = new List<CreationStep>();

    protected StandardCharacter()
    {
    }
    
    /// <summary>
    /// Must be given at creation and cannot change afterwards. It shares the "startingWounds" JSON
    /// key with MoreEditableCharacter.
    /// </summary>
    [JsonPropertyName("startingWounds")]
    [ReadOnly(true)] public required int Wounds { get; init; }

    public int Fate { get; init; }

}
