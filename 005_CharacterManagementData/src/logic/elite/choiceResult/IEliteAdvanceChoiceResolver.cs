/*
 * Asynchronously resolves an elite advance choice results set against a character through the
 * elite advance character adapter. The six DTO type parameters must match the adapter's, so each
 * resolver is bound to one concrete set of character DTO types.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.elite.choiceResult;

public interface IEliteAdvanceChoiceResolver<
	AptitudeDto,
	CharacteristicDto,
	SkillDto,
	TalentDto,
	TraitDto,
	PowerDto>
	where AptitudeDto : class, ICharacterAptitude
	where CharacteristicDto : ICharacterCharacteristic
	where SkillDto : ICharacterSkill
	where TalentDto : ICharacterTalent
	where TraitDto : ICharacterTrait
	where PowerDto : ICharacterPower
{
	Task ResolveChoiceAsync(IEliteAdvanceCharacterAdapter<
		AptitudeDto,
		CharacteristicDto,
		SkillDto, 
		TalentDto,
		TraitDto,
		PowerDto> characterAdapter, 
		EliteAdvanceChoiceResultsSet resultsSet);
}
