/*
 * Everything one change did to a character, saved as JSON inside CharacterChangeEntity: a name
 * switch, scalar deltas and lists of per-element changes built by comparing an old character with
 * a new one.
 */
using System.Collections.Generic;

namespace CharacterData.data.entities.change;

public class CharacterChangeSet {
    public int SetTypeVersion { get; set; }

    public bool MadeInMasterMode { get; set; }

    public string OldName { get; set; }

    public string NewName { get; set; }

    /// <summary>
    /// The scalar deltas are nullable, so a set can leave a value absent.
    /// </summary>
    public int? XpAdded { get; set; }

    public bool Activated { get; set; }

    public int? FateChange { get; set; }

    public int? CorruptionChange { get; set; }

    public int? InsanityChange { get; set; }

    public List<CharacteristicChange> CharacteristicChanges { get; set; }

    public List<ElementChangeWithSpeciality> SkillChanges { get; set; }

    public List<ElementChangeWithSpeciality> TalentChanges { get; set; }

    public List<ElementChange> TraitChanges { get; set; }

    public List<EliteAdvanceChangeData> EliteAdvanceChanges { get; set; }

    public List<ElementChange> PowerChanges { get; set; }

    /// <summary>
    /// Mutations and malignancies are recorded only as the ids of newly gained ones, not as deltas.
    /// </summary>
    public List<long> NewMutationIds { get; set; }

    public List<long> NewMalignancyIds { get; set; }

    public List<DisorderChange> DisorderChanges { get; set; }
}
