/*
 * Catalogue entry for a mutation: name, description, an integer minimum and maximum pair, an
 * optional wounds bonus and a set name. It also holds the rows linking it to characters,
 * characteristics, elite advances, talents, traits and talent requirements.
 */
using CharacterData.data.entities.talent;
using System.Collections.Generic;

namespace CharacterData.data.entities.mutation;

public class MutationEntity {
    private MutationEntity() { }

    public long id { get; private set; }

    public string name { get; private set; }

    public string description { get; private set; }

    public int randomMinimum { get; private set; }

    public int randomMaximum { get; private set; }

    public int? woundsBonus { get; private set; }

    public string set { get; private set; }

    // ----------------------------
    // Relationships

    public List<CharacterMutationEntity> CharacterMutations { get; private set; }

    public List<MutationCharacteristicEntity> CharacteristicData { get; private set; } // Yes, characteristic DATA

    public List<MutationEliteAdvanceEntity> MutationEliteAdvances { get; private set; }

    public List<MutationTalentEntity> MutationTalents { get; private set; }

    public List<MutationTraitEntity> TraitData { get; private set; } // Yes, trait DATA

    /// <summary>
    /// Talent requirement rows that point at this mutation.
    /// </summary>
    public List<TalentMutationRequirementEntity> TalentMutationRequirement { get; private set; }
}
