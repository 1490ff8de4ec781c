/*
 * Links one character to one aptitude, keeping both foreign key values next to the matching
 * navigation references, with id and externalId inherited.
 */
namespace CharacterData.data.entities;
public class CharacterAptitudeEntity : EntityWithIdAndExternalId
{
    private CharacterAptitudeEntity() {}

    public long characterId { get; private set; }
    public long aptitudeId { get; private set; }
    public AptitudeEntity Aptitude { get; private set; }
    public CharacterEntity Character { get; private set; }
}
