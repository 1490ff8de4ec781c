/*
 * Records a disorder held by one character as free name text with a severity number, rather than
 * as a link to a shared catalogue row.
 */
namespace CharacterData.data.entities;
public class CharacterDisorderEntity : EntityWithIdAndExternalId
{
    private CharacterDisorderEntity() { }

    public long characterId { get; private set; }
    public string name { get; private set; }
    public int severity { get; private set; }
    public CharacterEntity Character { get; private set; }
}
