/*
 * Describes one characteristic threshold a talent requires, with a choice number and an optional
 * multiple; characteristicId is nullable, so a row may name no characteristic.
 */
namespace CharacterData.data.entities.talent;
public class TalentCharacteristicRequirementEntity {
    private TalentCharacteristicRequirementEntity() { }

    public long id { get; private set; }
    public long talentId { get; private set; }
    public long? characteristicId { get; private set; }
    public int threshold { get; private set; }
    public int choice { get; private set; }
    public int? multiple { get; private set; }
    public TalentEntity Talent { get; private set; }
    public CharacteristicEntity Characteristic { get; private set; }
}
