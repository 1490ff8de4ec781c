/*
 * Holds the full editable state of a character on top of the shared generic base, tracks
 * experience spending and reports it through an event, and defines value equality over its fields
 * and collections. HandleXpSpent moves a cost from the unspent pool to the spent total and only
 * then raises XpHasBeenSpent, so listeners read the updated totals. Equality checks the scalar
 * fields first and then each collection, ignoring order for some collections and not for others.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.disorder;
using CharacterData.data.dto.character.interfaces.mutation;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.character.interfaces.trait;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.character;
using GenericServices;
using System.Text.Json.Serialization;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.data.plans;

namespace WH40kCharacterManager.data.dto.character;

/// <summary>
/// Listeners get no arguments, so they must read the new totals from the character itself.
/// </summary>
public delegate void HandleXpSpent();

public sealed class Character : CharacterBase<ExtendedCharacterAptitude,
        ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait, ExtendedCharacterPower, ExtendedCharacterMutation, ExtendedCharacterMalignancy>,
    IFullCharacterWithEditableWoundsAndFate<TalentSet, CreationStep, ExtendedCharacterAptitude, ExtendedCharacterCharacteristic, ExtendedCharacterSkill, ExtendedCharacterTalent, ExtendedCharacterTrait,
        EliteAdvanceData, ExtendedCharacterPower, ExtendedCharacterMutation, ExtendedCharacterMalignancy, Disorder>, IReadOnlyCharacterWithNames, ILinkToEntity<CharacterEntity>, IEquatable<Character>
{
    /// <summary>
    /// System.Text.Json reads and writes this under the name startingWounds instead of the property
    /// name.
    /// </summary>
    [JsonPropertyName("startingWounds")]
    public int Wounds { get; set; }
    public int Fate { get; set; }

    /// <summary>
    /// Init-only and true unless set during construction or deserialization; it takes part in
    /// equality.
    /// </summary>
    public bool Active { get; init; } = true;

    public event HandleXpSpent? XpHasBeenSpent;

    /// <summary>
    /// Example: with XpSpent 100 and XpToSpend 300, a cost of 200 leaves 300 spent and 100 to
    /// spend.
    /// </summary>
    public void HandleXpSpent(int xpCost)
    {
        XpSpent += xpCost;
        XpToSpend -= xpCost;
        // Raised after both totals change so handlers see the new values; with no subscribers the
        // null-conditional call does nothing.
        XpHasBeenSpent?.Invoke();
    }

    /// <summary>
    /// A character is equal only if every listed field and collection matches; a null argument is
    /// never equal.
    /// </summary>
    public bool Equals(Character? other)
    {
        if (other is null)
        {
            return false;
        }

        // Null notes compare as empty strings. Aptitudes, traits and elite advances are sorted by
        // name on both sides, so their order is ignored. Mutations, malignancies and disorders
        // must match in the same order. Characteristics, skills, talents and powers go through
        // SequenceWithPlansEqual.
        return Id.Equals(other.Id) && Name.Equals(other.Name) && Active.Equals(other.Active) && XpSpent.Equals(other.XpSpent) &&
               XpToSpend.Equals(other.XpToSpend) && Wounds.Equals(other.Wounds) && Fate.Equals(other.Fate) && Corruption.Equals(other.Corruption) &&
               Insanity.Equals(other.Insanity) && XpThresholds.Equals(other.XpThresholds) && (Notes ?? string.Empty).Equals(other.Notes ?? string.Empty) &&
               Aptitudes.OrderBy(a => a.Name)
                   .SequenceEqual(other.Aptitudes.OrderBy(a => a.Name)) && Characteristics.SequenceWithPlansEqual(other.Characteristics) &&
               Skills.SequenceWithPlansEqual(other.Skills) && Talents.SequenceWithPlansEqual(other.Talents) &&
               Traits.OrderBy(a => a.Name)
                   .SequenceEqual(other.Traits.OrderBy(a => a.Name)) && EliteAdvances.OrderBy(a => a.Name)
                   .SequenceEqual(other.EliteAdvances.OrderBy(a => a.Name)) && Powers.SequenceWithPlansEqual(other.Powers) &&
               Mutations.SequenceEqual(other.Mutations) && Malignancies.SequenceEqual(other.Malignancies) && Disorders.SequenceEqual(other.Disorders);
    }

    public sealed override bool Equals(object? obj)
    {
        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        // The as cast turns anything that is not a Character into null, which the typed overload
        // treats as not equal.
        return Equals(obj as Character);
    }

    /// <summary>
    /// Defaults to an empty array so the list is not null when no steps are supplied.
    /// </summary>
    public override IReadOnlyList<CreationStep> CreationSteps { get; init; } = Array.Empty<CreationStep>();
}
