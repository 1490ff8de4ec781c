/*
 * Holds one aptitude row with an id, a name and a flag, plus the character links that point back
 * to it.
 */
namespace CharacterData.data.entities;
public class AptitudeEntity
{
    private AptitudeEntity()
    {

    }
    public long id { get; private set; }
    public string name { get; private set; }
    public bool isCharacteristicBased { get; private set; }
    public ICollection<CharacterAptitudeEntity> CharacterAptitudes { get; private set; }
}
