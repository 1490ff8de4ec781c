/*
 * Catalogue entry for a talent: tier, specialist and multiple flags, a description, up to two
 * aptitudes and the set names it matches. The many lists below are reverse links from character
 * talents, mutation talents and the requirement rows of each kind that refer to this talent by id.
 */
namespace CharacterData.data.entities.talent;

public class TalentEntity
{
    private TalentEntity()
    {
    }

    public long id { get; private set; }
    public string name { get; private set; }
    /// <summary>
    /// Both aptitude ids are nullable, so a talent may carry none, one or two aptitudes.
    /// </summary>
    public long? firstAptitudeId { get; private set; }
    public long? secondAptitudeId { get; private set; }
    public int tier { get; private set; }
    public bool isSpecialist { get; private set; }
    public bool isMultiple { get; private set; }
    public string description { get; private set; }
    public AptitudeEntity FirstAptitude { get; private set; }
    public AptitudeEntity SecondAptitude { get; private set; }
    public IList<TalentSetMatcherEntity> Sets { get; private set; }
    public List<CharacterTalentEntity> CharacterTalents { get; private set; }
    public List<mutation.MutationTalentEntity> MutationTalents { get; private set; }
    public List<TalentCharacteristicRequirementEntity> CharacteristicRequirements { get; private set; }
    public List<TalentInsanityRequirementEntity> InsanityRequirements { get; private set; }
    public List<TalentCorruptionRequirementEntity> CorruptionRequirements { get; private set; }
    public List<TalentMutationRequirementEntity> MutationRequirements { get; private set; }
    public List<TalentRatingRequirementEntity> RatingRequirements { get; private set; }
    public List<TalentSkillRequirementEntity> SkillRequirements { get; private set; }
    /// <summary>
    /// Two lists of the same requirement type, one for each side of a talent-to-talent link, named
    /// child and parent.
    /// </summary>
    public List<TalentTalentRequirementEntity> TalentRequirementsAsChild { get; private set; }
    public List<TalentTalentRequirementEntity> TalentRequirementsAsParent { get; private set; }
    public List<TalentTraitRequirementEntity> TraitRequirements { get; private set; }
    public List<TalentPowerRequirementEntity> PowerRequirements { get; private set; }
    public List<power.PowerTalentRequirementEntity> PowerTalentRequirements { get; private set; }
}
