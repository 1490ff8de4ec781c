/*
 * Adapts an editable character to the interface that elite advances use to change it. XP
 * thresholds, corruption, advance lookups, talent and power sets and minimum-value resets are
 * forwarded straight to the wrapped character. The base class leaves lookups, additions and plan
 * clearing abstract, so each concrete adapter decides how its own DTO types are stored; ClearPlans
 * walks the character's collections and hands each item to those hooks. The second class fills in
 * the lookups for characters whose characteristics, skills and talents can be found by name, and
 * seals them so further subclasses cannot replace them.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;

namespace CharacterManagementData.logic.elite;

/// <summary>
/// The type parameters tie each DTO type to the matching collection of the wrapped character, so
/// the hooks below receive the concrete types directly.
/// </summary>
public abstract class EliteAdvanceCharacterAdapterBase<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, CharacterDto>(CharacterDto character)
    : IEliteAdvanceCharacterAdapter<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto>
    where AptitudeDto : class, ICharacterAptitude
    where CharacteristicDto : ICharacterCharacteristic
    where SkillDto : ICharacterSkill
    where TalentDto : ICharacterTalent
    where TraitDto : ICharacterTrait
    where PowerDto : ICharacterPower
    where CharacterDto : CharacterData.data.dto.character.interfaces.IEditableCharacter<
        CharacterData.logic.talentSet.ITalentSet, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto,
        CharacterData.data.dto.mutation.ICharacterMutation, CharacterData.data.dto.malignancy.ICharacterMalignancy>
{
    public abstract ICharacterWithEditableAptitudes<AptitudeDto> CharacterWithAptitudes { get; }
    public abstract IReadOnlyList<CharacteristicDto> CharacterCharacteristics { get; }

    /// <summary>
    /// Reads and writes go straight to the character, as they do for Corruption, so the adapter
    /// keeps no copy of either value.
    /// </summary>
    public int XpThresholds
    {
        get => Character.XpThresholds;
        set => Character.XpThresholds = value;
    }


    /// <summary>
    /// This property is set once from the primary constructor parameter and has no setter;
    /// subclasses reach the character only through it.
    /// </summary>
    protected CharacterDto Character { get; } = character;

    public long Id => Character.Id;

    public int Corruption
    {
        get => Character.Corruption;
        set => Character.Corruption = value;
    }

    public EliteAdvanceData GetCharacterAdvanceByType(EliteAdvanceType type) => Character.GetAdvanceByType(type);
    public IEnumerable<string> GetAllTalentSets() => Character.GetAllTalentSets();
    public IEnumerable<string> GetAllActivePowerSets() => Character.GetAllActivePowerSets();

    /// <summary>
    /// Plans are cleared in the order characteristics, skills, talents, powers. Traits and
    /// aptitudes are not visited, and each hook decides what clearing means for its DTO.
    /// </summary>
    public void ClearPlans()
    {
        foreach (var characteristic in Character.Characteristics) ClearCharacteristicPlans(characteristic);
        foreach (var skill in Character.Skills) ClearSkillPlans(skill);
        foreach (var talent in Character.Talents) ClearTalentPlans(talent);
        foreach (var power in Character.Powers) ClearPowerPlans(power);
    }

    public abstract void AddEliteAdvance(EliteAdvanceData eliteAdvanceData);
    public abstract ICharacterCharacteristic? GetCharacterCharacteristicByType(CharacteristicType type);
    public abstract ICharacterSkill? GetCharacterSkill(string name, string? speciality);
    public abstract ICharacterTalent? GetCharacterTalent(TalentBaseData talentData);
    public abstract void AddSkill(SkillDto newSkill);
    public abstract void AddTalent(TalentDto newTalent);
    public abstract void AddTrait(TraitDto newTrait);
    public abstract void AddPower(PowerDto newPower);

    protected abstract void ClearCharacteristicPlans(CharacteristicDto characteristic);
    protected abstract void ClearSkillPlans(SkillDto skill);
    protected abstract void ClearTalentPlans(TalentDto talent);
    protected abstract void ClearPowerPlans(PowerDto power);

    /// <summary>
    /// This only forwards to the character and does not clear any plans itself.
    /// </summary>
    public void SetAllMinimalValuesEqualToCurrentValues()
    {
        Character.SetAllMinimalValuesEqualToCurrentValues();
    }
}

public abstract class EliteAdvanceCharacterAdapterWithNames<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, CharacterDto>(CharacterDto character)
    : EliteAdvanceCharacterAdapterBase<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, CharacterDto>(character)
    where AptitudeDto : class, ICharacterAptitude
    where CharacteristicDto : ICharacterCharacteristic, CharacterData.data.dto.characteristic.IReadOnlyCharacterCharacteristicWithName
    where SkillDto : ICharacterSkill, CharacterData.data.dto.skill.IReadOnlyCharacterSkillWithName
    where TalentDto : ICharacterTalent, CharacterData.data.dto.talent.IReadOnlyCharacterTalentWithName
    where TraitDto : ICharacterTrait
    where PowerDto : ICharacterPower

    where CharacterDto : CharacterData.data.dto.character.interfaces.IEditableCharacter<
        CharacterData.logic.talentSet.ITalentSet, AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto,
        CharacterData.data.dto.mutation.ICharacterMutation, CharacterData.data.dto.malignancy.ICharacterMalignancy>,
        CharacterData.data.dto.character.interfaces.characteristic.ICharacterWithNamesAndReadableCharacteristics<CharacteristicDto>,
        CharacterData.data.dto.character.interfaces.skill.ICharacterWithNamesAndReadableSkills<SkillDto>,
        CharacterData.data.dto.character.interfaces.talent.ICharacterWithNamesAndReadableTalents<TalentDto>,
        CharacterData.data.dto.character.interfaces.aptitude.ICharacterWithEditableAptitudes<AptitudeDto>
{
    // Both sealed properties return the wrapped character itself or its own list, which the type
    // constraints allow without conversion. Changes made through them therefore act on the
    // character.
    public sealed override ICharacterWithEditableAptitudes<AptitudeDto> CharacterWithAptitudes => Character;
    public sealed override IReadOnlyList<CharacteristicDto> CharacterCharacteristics => Character.Characteristics;

    public sealed override ICharacterCharacteristic? GetCharacterCharacteristicByType(CharacteristicType type)
    {
        return Character.GetCharacteristicByType(type);
    }

    // The speciality is passed through unchanged, including null.
    public sealed override ICharacterSkill? GetCharacterSkill(string name, string? speciality)
    {
        return Character.GetSkillByName(name, speciality);
    }

    // Talents are matched only by the Name and Speciality of the given base data; no other field
    // of it is used.
    public sealed override ICharacterTalent? GetCharacterTalent(TalentBaseData talentData)
    {
        return Character.GetTalentByName(talentData.Name, talentData.Speciality);
    }
}
