/*
 * Read-only character talent with a name, plus the IsMultiple flag.
 */
namespace CharacterData.data.dto.talent;

public interface IReadOnlyCharacterTalentWithName : IReadOnlyCharacterTalent, ITalentWithName
{
	bool IsMultiple { get; }
}
