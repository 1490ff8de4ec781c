/*
 * Describes a skill granted or offered at creation by type and optional speciality, with an empty
 * placeholder and value equality.
 */
using System;
using CharacterData.data;
using CharacterData.data.dto.skill;
using CharacterData.data.enums;
using System.Text.Json.Serialization;

namespace CharacterManagementData.data.dto.choiceResult;

public sealed class SkillBaseData : IElementThatCanBeEmpty,
                                    IElementWithEditableSpeciality,
                                    IEquatable<SkillBaseData>
{
    /// <summary>
    /// Shared placeholder whose type is NONE, so IsEmpty is true for it.
    /// </summary>
    public static SkillBaseData Empty { get; } = new(SkillType.NONE);

    /// <summary>
    /// Skill types that count as specialist even when no speciality is set.
    /// </summary>
    private static readonly SkillType[] SpecialistTypes =
        [SkillType.COMMON_LORE, SkillType.FORBIDDEN_LORE, SkillType.LINGUISTICS, SkillType.SCHOLASTIC_LORE, SkillType.TRADE];

    public SkillBaseData(SkillType type, string? spec = null, bool withRequirementToGetSpeciality = false)
    {
        Type                           = type;
        Speciality                     = spec;
        WithRequirementToGetSpeciality = withRequirementToGetSpeciality;
    }

    /// <summary>
    /// Used by System.Text.Json. The serialized name is parsed back into a type, because Type
    /// itself is ignored when writing.
    /// </summary>
    [JsonConstructor]
    public SkillBaseData(string name, string? speciality, bool withRequirementToGetSpeciality)
        : this(StandaloneSkill.ParseSkillName(name), speciality, withRequirementToGetSpeciality) { }

    [JsonIgnore]
    public SkillType Type { get; }

    public string Name => StandaloneSkill.SkillDictionary[Type];

    public string? Speciality { get; set; }

    public bool WithRequirementToGetSpeciality { get; }

    /// <summary>
    /// True if a speciality is set, if one must be given on receipt, or if the type is in
    /// SpecialistTypes. For example, TRADE with no speciality is still specialist.
    /// </summary>
    [JsonIgnore]
    public bool IsSpecialist => !string.IsNullOrEmpty(Speciality) || WithRequirementToGetSpeciality || SpecialistTypes.Contains(Type);

    // the speciality is to be given by the user when the element is received
    public bool HasEditableSpeciality => WithRequirementToGetSpeciality;

    [JsonIgnore]
    public bool IsEmpty => Type == SkillType.NONE;

    [JsonIgnore]
    public string Label => string.IsNullOrEmpty(Speciality) ? Name : $"{Name} ({Speciality})";

    /// <summary>
    /// Compares type and speciality only, so WithRequirementToGetSpeciality affects neither
    /// equality nor the hash.
    /// </summary>
    public bool Equals(SkillBaseData? other) => !ReferenceEquals(other, null)
                                                && Type == other.Type
                                                && Speciality == other.Speciality;

    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as SkillBaseData);

    public override int GetHashCode() => HashCode.Combine(Type, Speciality);

    public override string ToString() => Label;
}
