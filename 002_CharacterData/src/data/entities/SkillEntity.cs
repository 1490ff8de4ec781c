/*
 * Catalogue entry for a skill with a specialist flag and two aptitude links, plus reverse lists of
 * character ranks and talent and power requirements.
 */
namespace CharacterData.data.entities;
public class SkillEntity
{
    private SkillEntity()
    {
    }

    public long id { get; private set; }
    public string name { get; private set; }
    /// <summary>
    /// Unlike CharacteristicEntity and TalentEntity, both aptitude ids are non-nullable, so every
    /// skill row must name two aptitudes.
    /// </summary>
    public long firstAptitudeId { get; private set; }
    public long secondAptitudeId { get; private set; }
    public bool isSpecialist { get; private set; }
    public AptitudeEntity FirstAptitude { get; private set; }
    public AptitudeEntity SecondAptitude { get; private set; }
    public List<CharacterSkillEntity> CharacterSkills { get; private set; }
    public List<talent.TalentSkillRequirementEntity> TalentSkillRequirement { get; private set; }
    public List<power.PowerSkillRequirementEntity> PowerSkillRequirement { get; private set; }
}
