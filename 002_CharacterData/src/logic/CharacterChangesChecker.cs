/*
 * Compares a stored character against the version about to be saved and fills a CharacterChangeSet
 * with only the parts that differ. Scalar differences that come to zero and collections that come
 * out empty become null. Every field of the result is therefore either a real change or null, and
 * a result with nothing set is itself replaced by null. Every collection is scanned from the new
 * character's side, so elements present only in the stored version are not listed.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.entities.change;
using CharacterData.logic.characteristic;
using CharacterData.logic.elite;
using CharacterData.logic.power;
using CharacterData.logic.talentSet;

namespace CharacterData.logic;

/// <summary>
/// Lists what changed between the stored version of a character and the version about to be saved
/// (the character's history).
/// </summary>
public sealed class CharacterChangesChecker
{
    /// <summary>
    /// The stored version; null means there is nothing to compare against.
    /// </summary>
    private readonly IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude, IReadOnlyCharacterCharacteristic,
        IReadOnlyCharacterSkill, IReadOnlyCharacterTalent, IReadOnlyCharacterTrait, IEliteAdvanceData,
        IReadOnlyCharacterPower, ICharacterMutation, ICharacterMalignancy, IDisorder>? _oldCharacter;

    public CharacterChangesChecker(IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude, IReadOnlyCharacterCharacteristic,
        IReadOnlyCharacterSkill, IReadOnlyCharacterTalent, IReadOnlyCharacterTrait, IEliteAdvanceData,
        IReadOnlyCharacterPower, ICharacterMutation, ICharacterMalignancy, IDisorder>? oldCharacter)
    {
        _oldCharacter = oldCharacter;
    }

    /// <returns>the changes, or null when nothing changed (or no stored version exists)</returns>
    public CharacterChangeSet? Check(IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude, IReadOnlyCharacterCharacteristic,
        IReadOnlyCharacterSkill, IReadOnlyCharacterTalent, IReadOnlyCharacterTrait, IEliteAdvanceData,
        IReadOnlyCharacterPower, ICharacterMutation, ICharacterMalignancy, IDisorder> newCharacter)
    {
        var old = _oldCharacter;
        if (old is null)
        {
            // With no stored version, Check always returns null, whatever the new character holds.
            return null;
        }

        // XpAdded compares XP totals, spent plus to spend: 100+50 before and 180+20 after give 50,
        // while moving XP from to-spend to spent gives 0 and so null. Fate is compared only when
        // both versions implement the wounds-and-fate interface. Characteristics, elite advances
        // and powers use Except with change comparers, which also drops duplicates. Skills,
        // talents and disorders build a change for each new element and keep the nonzero ones. A
        // trait counts when it is new by id or when its computed value, characteristic bonus
        // included, differs.
        var changes = new CharacterChangeSet
        {
            XpAdded = NullIfZero(newCharacter.XpSpent + newCharacter.XpToSpend - old.XpSpent - old.XpToSpend),
            Activated = newCharacter.Active && !old.Active,
            FateChange = newCharacter is IReadOnlyCharacterWithWoundsAndFate newFate && old is IReadOnlyCharacterWithWoundsAndFate oldFate
                ? NullIfZero(newFate.Fate - oldFate.Fate)
                : null,
            CorruptionChange = NullIfZero(newCharacter.Corruption - old.Corruption),
            InsanityChange = NullIfZero(newCharacter.Insanity - old.Insanity),
            CharacteristicChanges = NullIfEmpty(newCharacter.Characteristics
                .Except(old.Characteristics, new CharacterCharacteristicChangeComparer())
                .Select(c => new CharacteristicChange(old.GetCharacteristicById(c.CharacteristicId), c))),
            SkillChanges = NullIfEmpty(newCharacter.Skills
                .Select(s => new ElementChangeWithSpeciality(old, s))
                .Where(change => change.ValueChange != 0)),
            TalentChanges = NullIfEmpty(newCharacter.Talents
                .Select(t => new ElementChangeWithSpeciality(old, t))
                .Where(change => change.ValueChange != 0)),
            TraitChanges = NullIfEmpty(newCharacter.Traits
                .Where(t => old.GetTraitById(t.TraitId) is null || t.CalculateValue(newCharacter) != old.GetTraitById(t.TraitId)!.CalculateValue(old))
                .Select(t => new ElementChange(old, newCharacter, t))),
            EliteAdvanceChanges = NullIfEmpty(newCharacter.EliteAdvances
                .Except(old.EliteAdvances, new EliteAdvanceChangeComparer())
                .Select(a => new EliteAdvanceChangeData(old, a))),
            PowerChanges = NullIfEmpty(newCharacter.Powers
                .Except(old.Powers, new CharacterPowerChangeComparer())
                .Select(p => new ElementChange(old, p))
                .Where(change => change.ValueChange != 0)),
            NewMutationIds = NullIfEmpty(newCharacter.Mutations.Select(m => m.MutationId)
                .Except(old.Mutations.Select(m => m.MutationId))),
            NewMalignancyIds = NullIfEmpty(newCharacter.Malignancies.Select(m => m.MalignancyId)
                .Except(old.Malignancies.Select(m => m.MalignancyId))),
            DisorderChanges = NullIfEmpty(newCharacter.Disorders
                .Select(d => new DisorderChange(old, d))
                .Where(change => change.SeverityChange != 0)),
        };
        // Both names are set only on a rename, so NewName doubles as the rename flag checked
        // below.
        if (newCharacter.Name != old.Name)
        {
            changes.OldName = old.Name;
            changes.NewName = newCharacter.Name;
        }

        // Every field of the change set must appear here; a field left out would make a save with
        // only that kind of change return null.
        bool anyChange = changes.XpAdded != null || changes.Activated || changes.FateChange != null
                         || changes.CorruptionChange != null || changes.InsanityChange != null || changes.NewName != null
                         || changes.CharacteristicChanges != null || changes.SkillChanges != null || changes.TalentChanges != null
                         || changes.TraitChanges != null || changes.EliteAdvanceChanges != null || changes.PowerChanges != null
                         || changes.NewMutationIds != null || changes.NewMalignancyIds != null || changes.DisorderChanges != null;
        return anyChange ? changes : null;
    }

    /// <summary>
    /// Turns a zero difference into null so it counts as no change.
    /// </summary>
    private static int? NullIfZero(int value) => value == 0 ? null : value;

    private static List<T>? NullIfEmpty<T>(IEnumerable<T> elements)
    {
        // Materializes the deferred query once, so the count check and the returned list see the
        // same elements.
        var list = elements.ToList();
        return list.Count == 0 ? null : list;
    }
}
