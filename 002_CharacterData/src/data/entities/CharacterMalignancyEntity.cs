/*
 * Joins one character to one entry of the shared malignancy catalogue, keeping both foreign keys
 * and both navigation references.
 */
namespace CharacterData.data.entities;
public class CharacterMalignancyEntity : EntityWithIdAndExternalId
{
    private CharacterMalignancyEntity() { }

    public long characterId { get; private set; }
    public long malignancyId { get; private set; }
    public CharacterEntity Character { get; private set; }
    public MalignancyEntity Malignancy { get; private set; }
}
