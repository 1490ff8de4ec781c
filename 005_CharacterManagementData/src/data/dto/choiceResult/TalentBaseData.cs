/*
 * Describes a talent granted or offered at creation by name and optional speciality. It also
 * serves as a single-talent IOneOrMoreTalents and compares by value.
 */
using System;
using CharacterData.data;
using System.Text.Json.Serialization;

namespace CharacterManagementData.data.dto.choiceResult;

public sealed class TalentBaseData : IElementThatCanBeEmpty,
                                     IElementWithEditableSpeciality,
                                     IOneOrMoreTalents,
                                     IEquatable<TalentBaseData>
{
    /// <summary>
    /// Placeholder with an empty name, which is exactly what IsEmpty tests.
    /// </summary>
    public static TalentBaseData Empty { get; } = new(string.Empty);

    public TalentBaseData(string name, string? specialisation = null, bool canBeMultiple = false, bool withRequirementToGetSpeciality = false)
    {
        Name                           = name;
        Speciality                     = specialisation;
        CanBeMultiple                  = canBeMultiple;
        WithRequirementToGetSpeciality = withRequirementToGetSpeciality;
    }

    public string Name { get; }

    public string? Speciality { get; set; }

    public bool CanBeMultiple { get; }

    public bool WithRequirementToGetSpeciality { get; }

    /// <summary>
    /// Unlike skills, no talent name makes a talent specialist on its own; only a set speciality or
    /// a required one does.
    /// </summary>
    [JsonIgnore]
    public bool IsSpecialist => !string.IsNullOrEmpty(Speciality) || WithRequirementToGetSpeciality;

    // the speciality is to be given by the user when the element is received
    public bool HasEditableSpeciality => WithRequirementToGetSpeciality;

    [JsonIgnore]
    public bool IsEmpty => string.IsNullOrEmpty(Name);

    [JsonIgnore]
    public string Label => string.IsNullOrEmpty(Speciality) ? Name : $"{Name} ({Speciality})";

    /// <summary>
    /// Yields just this talent, so a single talent and a MultipleTalents group can be walked the
    /// same way.
    /// </summary>
    public IEnumerable<TalentBaseData> AsEnumerable()
    {
        yield return this;
    }

    /// <summary>
    /// Name and speciality decide equality. CanBeMultiple and WithRequirementToGetSpeciality are
    /// ignored, and the hash uses the same two fields.
    /// </summary>
    public bool Equals(TalentBaseData? other) => !ReferenceEquals(other, null)
                                                 && Name == other.Name
                                                 && Speciality == other.Speciality;

    public override bool Equals(object? obj) => ReferenceEquals(this, obj) || Equals(obj as TalentBaseData);

    public override int GetHashCode() => HashCode.Combine(Name, Speciality);

    public override string ToString() => Label;
}
