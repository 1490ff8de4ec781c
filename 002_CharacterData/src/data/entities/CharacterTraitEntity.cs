/*
 * Links a character to a trait, with an optional count and an optional characteristic the trait
 * refers to.
 */
namespace CharacterData.data.entities;
public class CharacterTraitEntity : EntityWithIdAndExternalId
{
    private CharacterTraitEntity() { }
    public long characterId { get; private set; }
    public long traitId { get; private set; }
    public int? howMany { get; private set; }
    /// <summary>
    /// Unlike every other member here, this setter is public, so code outside the class may
    /// reassign the characteristic link.
    /// </summary>
    public long? characteristicId { get; set; }
    public TraitEntity Trait { get; private set; }
    public CharacterEntity Character { get; private set; }
    public CharacteristicEntity Characteristic { get; private set; }
}
