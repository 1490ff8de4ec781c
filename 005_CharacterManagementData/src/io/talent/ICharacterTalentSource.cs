/*
 * Talent lookup contracts. The base source lists all talents and flags specialist talent names.
 * The character source extends it to fetch a character talent either by id, with an optional
 * speciality, or by talent base data.
 */
using CharacterData.data.dto.talent;
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.io.talent;

public interface ICharacterTalentSource<out TalentDto, out CharacterTalentDto> : ITalentSource<TalentDto>
	where TalentDto : ITalentFullInfo
	where CharacterTalentDto : ICharacterTalent
{
	CharacterTalentDto GetCharacterTalentById(long id, string speciality = null);
	CharacterTalentDto GetCharacterTalentByBaseData(TalentBaseData baseData);
}

public interface ITalentSource<out TalentDto>
	where TalentDto : ITalentFullInfo
{
	IReadOnlyList<TalentDto> AllTalents { get; }
	bool IsTalentSpecialist(string name);
}
