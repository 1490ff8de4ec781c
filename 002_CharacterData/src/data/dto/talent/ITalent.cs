/*
 * Base talent contract holding only TalentId, which both the character entries and the named
 * talent records extend.
 */
namespace CharacterData.data.dto.talent;

public interface ITalent
{
    public long TalentId { get; }
}
