/*
 * Read-only disorder DTO with an id, a name, a severity and a flag for whether severity can be
 * increased.
 */
namespace CharacterData.data.dto;

public interface IDisorder : IDtoWithId {
	string Name { get; }
	int Severity { get; }
	bool CanSeverityBeIncreased { get; }
}
