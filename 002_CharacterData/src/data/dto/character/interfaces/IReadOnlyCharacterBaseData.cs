/*
 * Read-only named character with talent sets, plus an Active flag and a creation type string.
 */
namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacterBaseData<out TalentSetDto> : IReadOnlyCharacterWithNameAndTalentSets<TalentSetDto>
	where TalentSetDto : logic.talentSet.ITalentSet {
	bool Active { get; }
	string CreationType { get; }
}
