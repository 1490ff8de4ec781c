/*
 * Value-style disorder with a name and a severity from 1 to 3. It is compared by both fields,
 * clones into a new instance and prints as its name plus a severity label.
 */
using CharacterData.data.entities;
using GenericServices;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CharacterData.data.dto;

public sealed class Disorder : DtoWithId, IEquatable<Disorder>, GenericServices.ILinkToEntity<CharacterDisorderEntity>, IDisorder, IDtoWithId, ICloneable
{
    public Disorder(string name) {
        Name = name;
        // New disorders start at severity 1, the first label.
        Severity = 1;
    }

    public string Name { get; }

    public int Severity { get; set; }

    // ------------------------------------------
    // Boolean properties that say if this disorder can be increased

    private const int MaximumSeverity = 3;

    [JsonIgnore]
    public bool CanSeverityBeIncreased => MaximumSeverity != Severity;

    public object Clone() {
        return new Disorder(Name) { Severity = Severity };
    }

    public bool Equals(Disorder other) {
        return other != null && Name.Equals(other.Name)
            && Severity.Equals(other.Severity);
    }

    public override bool Equals(object obj) {
        return ReferenceEquals(this, obj) || Equals(obj as Disorder);
    }

    public override int GetHashCode() {
        return HashCode.Combine(Name, Severity);
    }

    private static readonly IReadOnlyList<string> SeverityLabels = new List<string> { "Minor", "Severe", "Acute" };

    /// <summary>
    /// Severity indexes the labels from 1, so Severity 2 gives "Name (Severe)". A severity outside
    /// 1 to 3 makes the list indexer throw.
    /// </summary>
    public sealed override string ToString() => $"{Name} ({SeverityLabels[Severity - 1]})";
}
