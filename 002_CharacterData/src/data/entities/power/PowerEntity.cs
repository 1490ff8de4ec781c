/*
 * Catalogue entry for a power: name, xp cost, brief and full descriptions, discipline and an
 * isMultiple flag. It also holds the rows linking it to characters, sets, talents and each kind of
 * requirement.
 */
using CharacterData.data.entities.talent;
using System.Collections.Generic;

namespace CharacterData.data.entities.power;

public class PowerEntity {
    private PowerEntity() { }

    public long id { get; private set; }

    public string name { get; private set; }

    public int xp { get; private set; }

    public string briefDescription { get; private set; }

    public string fullDescription { get; private set; }

    public string discipline { get; private set; }

    public bool isMultiple { get; private set; }

    // -----------------------------------
    // Relationships

    public IList<CharacterPowerEntity> CharacterPowers { get; private set; }

    public IList<PowerSetMatcherEntity> Sets { get; private set; }

    public List<PowerCharacteristicRequirementEntity> CharacteristicRequirements { get; private set; }

    public List<PowerCorruptionRequirementEntity> CorruptionRequirements { get; private set; }

    public List<PowerInsanityRequirementEntity> InsanityRequirements { get; private set; }

    /// <summary>
    /// PowerPowerRequirementEntity has two PowerEntity ends, so a power appears in two lists: rows
    /// where it is the power and rows where it is the requirement.
    /// </summary>
    public List<PowerPowerRequirementEntity> PowerRequirementsAsChild { get; private set; }

    public List<PowerPowerRequirementEntity> PowerRequirementsAsParent { get; private set; }

    public List<PowerRatingRequirementEntity> RatingRequirements { get; private set; }

    public List<PowerSkillRequirementEntity> SkillRequirements { get; private set; }

    public List<PowerTalentRequirementEntity> TalentRequirements { get; private set; }

    /// <summary>
    /// Rows from talents that list this power as one of their requirements.
    /// </summary>
    public List<TalentPowerRequirementEntity> TalentPowerRequirements { get; private set; }
}
