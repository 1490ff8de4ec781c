/*
 * Creates an elite advance choice resolver from a character management set. Its type parameters
 * repeat those of ICharacterManagementSet and add the resolver type. That type must be an
 * IEliteAdvanceChoiceResolver over the same six DTO types. The constraints therefore tie the
 * character, its talent and power sources, and the returned resolver to one consistent set of
 * aptitude, characteristic, skill, talent, trait and power DTOs. Only the resolver type parameter
 * is covariant.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;
using CharacterManagementData.io.talent;
using CharacterManagementData.io.power;
using CharacterManagementData.logic.character;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;

namespace CharacterManagementData.logic.elite.choiceResult;

public interface IEliteAdvanceChoiceResolverFactory<
	AptitudeDto,
	CharacteristicDto,
	SkillDto,
	TalentDto,
	TraitDto,
	PowerDto,
	CharacterDto,
	CharacterTalentSource,
	CharacterPowerSource,
	out EliteAdvanceChoiceResolver>
	where AptitudeDto : class, ICharacterAptitude
	where CharacteristicDto : ICharacterCharacteristic
	where SkillDto : ICharacterSkill
	where TalentDto : ICharacterTalent
	where TraitDto : ICharacterTrait
	where PowerDto :  ICharacterPower
	where CharacterDto : IEditableCharacter<
		ITalentSet,
		AptitudeDto,
		CharacteristicDto,
		SkillDto,
		TalentDto,
		TraitDto,
		PowerDto,
		ICharacterMutation,
		ICharacterMalignancy>
	where CharacterTalentSource : ICharacterTalentSource<StandaloneTalent,TalentDto>
	where CharacterPowerSource : ICharacterPowerSource<StandalonePower,PowerDto>
	where EliteAdvanceChoiceResolver : IEliteAdvanceChoiceResolver<AptitudeDto, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto>
{
	/// <summary>
	/// The management set is passed whole, giving the factory the character, its sources and its
	/// requirement data at once.
	/// </summary>
	EliteAdvanceChoiceResolver GetResolver(ICharacterManagementSet<AptitudeDto,
		CharacteristicDto,
		SkillDto,
		TalentDto,
		TraitDto,
		PowerDto,
		CharacterDto,
		CharacterTalentSource,
		CharacterPowerSource> characterManagementSet);
}
