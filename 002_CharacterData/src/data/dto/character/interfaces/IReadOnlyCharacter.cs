/*
 * Read-only character contract built from many narrow interfaces, so code can depend on just the
 * slice it needs, such as wounds, trait or power data. Every type parameter is covariant, so a
 * character that exposes derived DTO types can be passed where base DTO types are expected. Each
 * parameter's constraint sets the minimum DTO contract. The members declared directly here add
 * insanity, mutation count, XP thresholds, notes, the mutation set string and the creation steps.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.disorder;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.character.interfaces.trait;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using System.Collections.Generic;

namespace CharacterData.data.dto.character.interfaces;

public interface IReadOnlyCharacter<out TalentSetDto, out CreationStepDto, out AptitudeDto, out CharacteristicDto, out SkillDto, out TalentDto, out TraitDto, out EliteAdvanceDto, out PowerDto, out MutationDto, out MalignancyDto, out DisorderDto>
	: aptitude.IReadOnlyCharacterBaseDataWithAptitudes<TalentSetDto, AptitudeDto>,
	ICharacterWithReadableSkills<SkillDto>,
	ICharacterWithReadableTalentsAndTalentSets<TalentSetDto, TalentDto>,
	ICharacterWithReadableCharacteristicsAndAptitudes<AptitudeDto, CharacteristicDto>,
	ICharacterForFullWoundsCalculation<TalentDto, MutationDto>,
	power.ICharacterWithReadablePowers<PowerDto>,
	ICharacterForFullHowManyTraitCalculation<CharacteristicDto>,
	ICharacterForTraitChangeCheck<CharacteristicDto, TraitDto>,
	ICharacterWithReadableDisorders<DisorderDto>,
	ICharacterWithReadableEliteAdvanceDataAndXp<EliteAdvanceDto>,
	ICharacterWithReadableMaligancies<MalignancyDto>,
	ICharacterWithReadableCorruption,
	ICharacterWithAllActivePowerSets
		where TalentSetDto : ITalentSet
		where CreationStepDto : ICreationStep
		where AptitudeDto : ICharacterAptitude
		where CharacteristicDto : IReadOnlyCharacterCharacteristic
		where SkillDto : IReadOnlyCharacterSkill
		where TalentDto : IReadOnlyCharacterTalent
		where TraitDto : IReadOnlyCharacterTrait
		where EliteAdvanceDto : IEliteAdvanceData
		where PowerDto : dto.power.IReadOnlyCharacterPower
		where MutationDto : dto.mutation.ICharacterMutation
		where MalignancyDto : dto.malignancy.ICharacterMalignancy
		where DisorderDto : IDisorder {
	int Insanity { get; }
	int MutationsCount { get; }
	int XpThresholds { get; }
	string Notes { get; }

	string MutationSet { get; }

	IReadOnlyList<CreationStepDto> CreationSteps { get; }
	// Looks up a creation step by its CreationStage rather than by its position in CreationSteps.
	CreationStepDto GetStepByStage(CreationStage stage);
}
