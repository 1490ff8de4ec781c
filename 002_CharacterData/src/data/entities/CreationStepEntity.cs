/*
 * Records one step of a character's creation as name, bonus and type strings, tied to its
 * character through characterId.
 */
namespace CharacterData.data.entities;
public class CreationStepEntity : EntityWithIdAndExternalId
{
    private CreationStepEntity() { }

    public string name { get; private set; }
    public long characterId { get; private set; }
    public string bonus { get; private set; }
    public string type { get; private set; }

    public CharacterEntity Character { get; private set; }
}
