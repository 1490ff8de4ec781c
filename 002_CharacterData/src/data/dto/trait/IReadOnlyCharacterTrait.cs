/*
 * Read-only trait entry; both the characteristic link and the count are nullable.
 */
namespace CharacterData.data.dto.trait;

public interface IReadOnlyCharacterTrait : IDtoWithId
{
    public long TraitId { get; }
    public long? CharacteristicId { get; }
    public int? HowMany { get; }
}
