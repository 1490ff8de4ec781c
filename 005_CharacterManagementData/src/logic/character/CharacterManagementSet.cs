/*
 * Bundles a character under management with the data sources that other logic reads while editing
 * it: mutation, malignancy, power and talent sources, plus a requirements data source. The
 * abstract generic class stores only what its constructor receives and exposes it through get-only
 * properties, so a set never switches to another character or source.
 * CreatedCharacterManagementSet fixes every type parameter to the extended DTO types. It also
 * builds its own requirements source from the character, a skill source and the talent source, so
 * its callers never pass one in.
 */
namespace CharacterManagementData.logic.character;

using creation;
using data;
using CharacterData.data;
using CharacterData.data.dto.aptitude;
using data.dto.character;
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces;
using data.dto.characteristic;
using CharacterData.data.dto.characteristic;
using ExtendedCharacterCharacteristic = CharacterManagementData.data.dto.characteristic.ExtendedCharacterCharacteristic;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using data.dto.skill;
using CharacterData.data.dto.skill;
using data.dto.talent;
using CharacterData.data.dto.talent;
using data.dto.trait;
using CharacterData.data.dto.trait;
using CharacterData.io;
using io.malignancy;
using io.mutation;
using io.power;
using io.skill;
using io.talent;
using CharacterData.logic.talentSet;

/// <summary>
/// The constraints tie the character DTO to the same talent and power DTO types that the talent and
/// power sources produce, so the members of one set agree on those types.
/// </summary>
public abstract class CharacterManagementSet<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, CharacterDto, CharacterTalentSource, CharacterPowerSource>
    : ICharacterManagementSet<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, CharacterDto, CharacterTalentSource, CharacterPowerSource>
    where AptitudeDto : class, ICharacterAptitude
    where CharacteristicDto : ICharacterCharacteristic
    where SkillDto : ICharacterSkill
    where TalentDto : ICharacterTalent
    where TraitDto : ICharacterTrait
    where PowerDto : ICharacterPower
    where CharacterDto : IEditableCharacter<ITalentSet, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, ICharacterMutation, ICharacterMalignancy>
    where CharacterTalentSource : ICharacterTalentSource<StandaloneTalent, TalentDto>
    where CharacterPowerSource : ICharacterPowerSource<StandalonePower, PowerDto>
{
    /// <summary>
    /// Protected, so a set can only be created through a subclass; the arguments are stored as
    /// given, with no null checks.
    /// </summary>
    protected CharacterManagementSet(
        CharacterDto character,
        CreationType creationType,
        IFullMutationSource mutationSource,
        IFullMalignancySource malignancySource,
        CharacterPowerSource powerSource,
        CharacterTalentSource talentSource,
        IRequirementsDataSource requirementsDataSource)
    {
        Character = character;
        CreationType = creationType;
        RequirementsDataSource = requirementsDataSource;
        MutationSource = mutationSource;
        MalignancySource = malignancySource;
        PowerSource = powerSource;
        TalentSource = talentSource;
    }

    public CharacterDto Character { get; }

    public CreationType CreationType { get; }

    public IRequirementsDataSource RequirementsDataSource { get; }

    public IFullMutationSource MutationSource { get; }

    public IFullMalignancySource MalignancySource { get; }

    public CharacterPowerSource PowerSource { get; }

    public CharacterTalentSource TalentSource { get; }
}

public sealed class CreatedCharacterManagementSet
    : CharacterManagementSet<
        ExtendedCharacterAptitude,
        ExtendedCharacterCharacteristic,
        ExtendedCharacterSkill,
        ExtendedCharacterTalent,
        ExtendedCharacterTrait,
        ExtendedCharacterPower,
        CreatedCharacter,
        ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent>,
        ICharacterPowerSource<StandalonePower, ExtendedCharacterPower>>
{
    /// <summary>
    /// The skill source is used only to build the ExtendedRequirementsDataSource and is not kept as
    /// a property. That requirements source gets the same character and talent source instances
    /// this set stores, so both read from one character.
    /// </summary>
    public CreatedCharacterManagementSet(
        CreatedCharacter character,
        CreationType creationType,
        ISkillSource<StandaloneSkill> skillSource,
        IFullMutationSource mutationSource,
        IFullMalignancySource malignancySource,
        ICharacterPowerSource<StandalonePower, ExtendedCharacterPower> powerSource,
        ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent> talentSource)
        : base(
            character,
            creationType,
            mutationSource,
            malignancySource,
            powerSource,
            talentSource,
            new ExtendedRequirementsDataSource(character, skillSource, talentSource))
    {
    }
}
