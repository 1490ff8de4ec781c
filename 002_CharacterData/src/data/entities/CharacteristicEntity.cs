/*
 * Describes one characteristic in the shared catalogue and up to three aptitudes tied to it, with
 * reverse lists of the character scores, mutation entries, character traits and talent and power
 * requirements that refer to it.
 */
namespace CharacterData.data.entities;
public class CharacteristicEntity
{
    private CharacteristicEntity() {}

    public long id { get; private set; }
    public string name { get; private set; }
    /// <summary>
    /// All three aptitude ids are nullable, so a characteristic may have fewer than three linked
    /// aptitudes; each id pairs with the reference of the same ordinal below.
    /// </summary>
    public long? firstAptitudeId { get; private set; }
    public long? secondAptitudeId { get; private set; }
    public long? thirdAptitudeId { get; private set; }
    public AptitudeEntity FirstAptitude { get; private set; }
    public AptitudeEntity SecondAptitude { get; private set; }
    public AptitudeEntity ThirdAptitude { get; private set; }
    public List<CharacterCharacteristicEntity> CharacterCharacteristics { get; private set; }
    public List<mutation.MutationCharacteristicEntity> MutationCharacteristics { get; private set; }
    public List<mutation.MutationTraitEntity> MutationTraits { get; private set; }
    public List<CharacterTraitEntity> CharacterTraits { get; private set; }
    public List<talent.TalentCharacteristicRequirementEntity> TalentCharacteristicRequirement { get; private set; }
    public List<power.PowerCharacteristicRequirementEntity> PowerCharacteristicRequirement { get; private set; }
}
