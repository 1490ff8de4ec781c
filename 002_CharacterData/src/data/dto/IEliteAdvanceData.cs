/*
 * Read-only elite advance DTO with name, type, current and initial rating, an active flag and an
 * optional threshold.
 */
using CharacterData.data.enums;

namespace CharacterData.data.dto;

public interface IEliteAdvanceData : IDtoWithId {
	string Name { get; }
	EliteAdvanceType Type { get; }
	int Rating { get; }
	int InitialRating { get; }
	bool Active { get; }
	int? Threshold { get; }
}
