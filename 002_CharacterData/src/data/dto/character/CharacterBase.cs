/*
 * Holds one character's state as scalar progress values plus ten entry lists. Each list is a
 * protected List that is exposed publicly as an IReadOnlyList view of the same list. The eight
 * type parameters let subclasses choose the aptitude, characteristic, skill, talent, trait, power,
 * mutation and malignancy entry types; elite advances and disorders keep fixed types. Entries
 * arrive through object initialisers or deserialisation via the init accessors, through the Add*
 * methods, or through ReplaceAptitudesWith. The lookup methods then find one entry by id.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.disorder;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.exception;
using CharacterData.logic.elite;
using CharacterData.logic.mutation;
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character;

/// <summary>
/// The AptitudeDto class constraint lets GetAptitudeById return a nullable AptitudeDto that can be
/// null when nothing matches. The other lookups are unconstrained, so their "?" does not make value
/// types nullable.
/// </summary>
public abstract class CharacterBase<
    AptitudeDto,
    CharacteristicDto,
    SkillDto,
    TalentDto,
    TraitDto,
    PowerDto,
    MutationDto,
    MalignancyDto
> : DtoWithId,
    ICharacterWithEditableAptitudes<AptitudeDto>,
    ICharacterWithEditableDisorders<Disorder>,
    ICharacterWithReadableDisorders<Disorder>,
    ICharacterWithEditableSkills<SkillDto>,
    ICharacterWithReadableSkills<SkillDto>,
    ICharacterWithReadableTalentSets<TalentSet>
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
    /// Abstract, so each subclass decides where the steps come from and what the default is.
    /// </summary>
    public abstract IReadOnlyList<CreationStep> CreationSteps { get; init; }

    public string Name { get; set; } = null!;
    
    /// <summary>
    /// ReadOnlyAttribute from System.ComponentModel only marks the property for tools that read it.
    /// Being required and init-only is what fixes the value after construction. GetStepByStage,
    /// GetAllTalentSets and ToString all depend on it.
    /// </summary>
    [ReadOnly(true)] public required string CreationType { get; init; }

    [ReadOnly(true)] public required TalentSet TalentSet { get; init; }

    public int XpSpent { get; set; }
    public int XpToSpend { get; set; }
    public int Corruption { get; set; }
    public int Insanity { get; set; }
    public int XpThresholds { get; set; }
    /// <summary>
    /// Excluded from JSON, so it is lost on a save and load round trip.
    /// </summary>
    [JsonIgnore] public int? BackupXp { get; set; }
    public string? Notes { get; set; }
    /// <summary>
    /// These init accessors append to the already-created internal list rather than replacing it.
    /// Both the getter and any Add* call work on that same list, so a reader holding the returned
    /// view sees later additions.
    /// </summary>
    public IReadOnlyList<AptitudeDto> Aptitudes { get => InternalAptitudes; init => InternalAptitudes.AddRange(value); }

    public IReadOnlyList<CharacteristicDto> Characteristics
    {
        get => InternalCharacteristics;
        init => InternalCharacteristics.AddRange(value);
    }

    public IReadOnlyList<SkillDto> Skills { get => InternalSkills; init => InternalSkills.AddRange(value); }
    public IReadOnlyList<TalentDto> Talents { get => InternalTalents; init => InternalTalents.AddRange(value); }
    public IReadOnlyList<TraitDto> Traits { get => InternalTraits; init => InternalTraits.AddRange(value); }
    public IReadOnlyList<EliteAdvanceData> EliteAdvances { get => InternalEliteAdvances; init => InternalEliteAdvances.AddRange(value); }
    public IReadOnlyList<PowerDto> Powers { get => InternalPowers; init => InternalPowers.AddRange(value); }
    public IReadOnlyList<MutationDto> Mutations { get => InternalMutations; init => InternalMutations.AddRange(value); }
    public IReadOnlyList<MalignancyDto> Malignancies { get => InternalMalignancies; init => InternalMalignancies.AddRange(value); }
    public IReadOnlyList<Disorder> Disorders { get => InternalDisorders; init => InternalDisorders.AddRange(value); }
    
    /// <summary>
    /// Created by field initialisers, which run before any init accessor, so the AddRange calls
    /// above never see a null list.
    /// </summary>
    protected List<AptitudeDto> InternalAptitudes { get; } = new();
    protected List<CharacteristicDto> InternalCharacteristics { get; } = new();
    protected List<SkillDto> InternalSkills { get; } = new();
    protected List<TalentDto> InternalTalents { get; } = new();
    protected List<TraitDto> InternalTraits { get; } = new();
    protected List<EliteAdvanceData> InternalEliteAdvances { get; } = new();
    protected List<PowerDto> InternalPowers { get; } = new();
    protected List<MutationDto> InternalMutations { get; } = new();
    protected List<MalignancyDto> InternalMalignancies { get; } = new();
    protected List<Disorder> InternalDisorders { get; } = new();

    protected CharacterBase() { }

    /// <summary>
    /// MutationsCount is left out of JSON. MutationSet is a computed getter with no setter, so it
    /// is written out but never read back.
    /// </summary>
    [JsonIgnore] public int MutationsCount => Mutations.Count;
    public string MutationSet => TalentSet.Name.ToMutationSet();

    /// <summary>
    /// The primary TalentSet name comes first. It is followed by whatever EliteAdvanceDataManager
    /// returns for the advance types under this CreationType. Only the types are passed, unlike
    /// GetAllActivePowerSets, which passes the whole advance records.
    /// </summary>
    public IEnumerable<string> GetAllTalentSets()
    {
        return [TalentSet.Name, ..EliteAdvanceDataManager.GetTalentSetsForAdvances(
            EliteAdvances.Select(a => a.Type), CreationType
        )];
    }

    public IEnumerable<string> GetAllActivePowerSets() => EliteAdvanceDataManager.GetPowerSetsForAdvances(EliteAdvances, CreationType);

    /// <summary>
    /// Copies each current value into its minimum for characteristics, skills, talents and powers
    /// only. Aptitudes, traits, mutations, malignancies and disorders are left untouched.
    /// </summary>
    public void SetAllMinimalValuesEqualToCurrentValues()
    {
        foreach (var c in Characteristics) c.MinimumValue = c.Value;
        foreach (var s in Skills) s.MinimumRank = s.Rank;
        foreach (var t in Talents) t.MinimumHowMany = t.HowMany;
        foreach (var p in Powers) p.MinimumHowMany = p.HowMany;
    }

    /// <summary>
    /// Like the other SingleOrDefault lookups, this returns null when nothing matches and throws
    /// InvalidOperationException when two entries share the id. Add* does not guard against such
    /// duplicates.
    /// </summary>
    public AptitudeDto? GetAptitudeById(long id) => Aptitudes.SingleOrDefault(a => a.AptitudeId == id);
    /// <summary>
    /// Each step's stage is computed from CreationType, so a step can map to a different stage for
    /// a different creation type.
    /// </summary>
    public CreationStep? GetStepByStage(CreationStage stage) => CreationSteps.SingleOrDefault(step => step.GetStageType(CreationType) == stage);
    /// <summary>
    /// Unlike the other lookups, a missing characteristic is treated as an error. The exception
    /// carries the id and the character Name.
    /// </summary>
    public CharacteristicDto GetCharacteristicById(long id)
    {
        var characteristic = Characteristics.SingleOrDefault(c => c.CharacteristicId == id);
        if (characteristic is null) throw new CharacterLacksCharacteristicException(id, Name);
        return characteristic;
    }
    /// <summary>
    /// The value-tuple comparison needs both the id and the speciality to match, with ordinal
    /// string equality. For example, GetSkillById(5) finds a skill with SkillId 5 and a null
    /// Speciality, not one with SkillId 5 and Speciality "X".
    /// </summary>
    public SkillDto? GetSkillById(long id, string? speciality = null) => Skills.SingleOrDefault(skill => (id, speciality).Equals((skill.SkillId, skill.Speciality)));
    public TalentDto? GetTalentById(long id, string? speciality = null) => Talents.SingleOrDefault(talent => (id, speciality).Equals((talent.TalentId, talent.Speciality)));
    public PowerDto? GetPowerById(long id) => Powers.SingleOrDefault(p => p.PowerId == id);
    
    public EliteAdvanceData? GetAdvanceByType(EliteAdvanceType type) => EliteAdvances.SingleOrDefault(advance => type == advance.Type);
    public TraitDto? GetTraitById(long id) => Traits.SingleOrDefault(t => t.TraitId == id);
    
    /// <summary>
    /// Ignores speciality and returns every entry sharing the id, as a new list snapshot.
    /// </summary>
    public IReadOnlyList<SkillDto> GetSkillsFromSpecialityGroup(long id) => Skills.Where(skill => skill.SkillId == id).ToList();
    public IReadOnlyList<TalentDto> GetTalentsFromSpecialityGroup(long id) => Talents.Where(talent => talent.TalentId == id).ToList();

    /// <summary>
    /// None of the Add* methods check for an existing entry, so adding the same id twice makes the
    /// matching single lookups throw.
    /// </summary>
    public void AddAptitude(AptitudeDto aptitude) => InternalAptitudes.Add(aptitude);
    public void AddSkill(SkillDto skill) => InternalSkills.Add(skill);
    public void AddTalent(TalentDto talent) => InternalTalents.Add(talent);
    public void AddTrait(TraitDto trait) => InternalTraits.Add(trait);
    public void AddEliteAdvance(EliteAdvanceData advance) => InternalEliteAdvances.Add(advance);
    public void AddPower(PowerDto power) => InternalPowers.Add(power);
    public void AddDisorder(Disorder disorder) => InternalDisorders.Add(disorder);
    public void AddMutation(MutationDto mutation) => InternalMutations.Add(mutation);
    public void AddMalignancy(MalignancyDto malignancy) => InternalMalignancies.Add(malignancy);
    
    /// <summary>
    /// Clears first, then adds the given entries.
    /// </summary>
    public void ReplaceAptitudesWith(IEnumerable<AptitudeDto> aptitudes)
    {
        InternalAptitudes.Clear();
        InternalAptitudes.AddRange(aptitudes);
    }

    /// <summary>
    /// Gives the Name followed by the creation type in parentheses, for example "Ana (Standard)".
    /// </summary>
    public override string ToString()
    {
        return $"{Name} ({CreationType})";
    }
}
