/*
 * Catalogue entry for a malignancy: name, description, a random range from minimum to maximum, and
 * the characters that hold it.
 */
namespace CharacterData.data.entities;
public class MalignancyEntity
{
    private MalignancyEntity() { }
    public long id{ get; private set; }
    public string name{ get; private set; }
    public string description{ get; private set; }
    public int randomMinimum{ get; private set; }
    public int randomMaximum{ get; private set; }
    public IList<CharacterMalignancyEntity> CharacterMalignancies{ get; private set; }
}
