/*
 * Ties a name string to one power through powerId and the Power reference.
 */
namespace CharacterData.data.entities;
public class PowerSetMatcherEntity {
    
    private PowerSetMatcherEntity() { }

    public long id { get; private set; }
    public long powerId { get; private set; }
    public string name { get; private set; }

    public power.PowerEntity Power { get; private set; }
}
