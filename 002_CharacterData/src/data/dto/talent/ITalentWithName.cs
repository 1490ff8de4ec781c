/*
 * Extends the talent id with a name and a specialist flag.
 */
namespace CharacterData.data.dto.talent;

public interface ITalentWithName : ITalent
{
    public string Name { get; }
    public bool IsSpecialist { get; }
}
