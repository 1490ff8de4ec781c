/*
 * Links a character to a malignancy by MalignancyId, and CorrespondsTo matches it against a
 * StandaloneMalignancy; the second interface adds a name.
 */
namespace CharacterData.data.dto.malignancy;

public interface ICharacterMalignancy : IDtoWithId
{
    public long MalignancyId { get; }

    public bool CorrespondsTo(StandaloneMalignancy malignancy);
}

public interface ICharacterMalignancyWithName : ICharacterMalignancy
{
    public string Name { get; }
}
