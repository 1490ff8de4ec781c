/*
 * Registers every character-data DTO with GenericServices' SpecificUseData in one extension call.
 * Talents, powers, characteristics and skills are generic, in both their standalone and
 * per-character DTOs, so callers can pick subclasses. Aptitudes, traits, mutations, malignancies,
 * creation steps, elite advances and disorders use fixed types. The character DTO's constraint
 * ties its component types to the chosen per-character DTOs.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using GenericServices.Setup;
using GenericServices.Setup.Internal;

namespace CharacterData.io.database {
    public static class SpecificUseDataExtensions {
        /// <summary>
        /// The constraints must agree: the CharacterDto chosen has to be built from exactly the
        /// CharacterCharacteristicDto, CharacterSkillDto, CharacterTalentDto and CharacterPowerDto
        /// passed with it.
        /// </summary>
        public static void AddDtosForCharacterData<TalentDto, CharacterTalentDto,
            PowerDto, CharacterPowerDto,
            CharacterDto, CharacteristicDto, CharacterCharacteristicDto, SkillDto,
            CharacterSkillDto>(
            this SpecificUseData configData)
            where TalentDto : StandaloneTalent
            where CharacterTalentDto : class, ICharacterTalent, IReadOnlyCharacterTalentWithName
            where PowerDto : StandalonePower
            where CharacterPowerDto : class, ICharacterPower, IReadOnlyCharacterPowerWithName
            where CharacterDto : CharacterBase<ExtendedCharacterAptitude, CharacterCharacteristicDto, CharacterSkillDto,
                CharacterTalentDto, ExtendedCharacterTrait, CharacterPowerDto, ExtendedCharacterMutation,
                ExtendedCharacterMalignancy>
            where CharacteristicDto : StandaloneCharacteristic
            where CharacterCharacteristicDto : class, ICharacterCharacteristic, IReadOnlyCharacterCharacteristicWithName
            where SkillDto : StandaloneSkill
            where CharacterSkillDto : class, ICharacterSkill, IReadOnlyCharacterSkillWithName {
            // Each AddSingleDto call registers one DTO type, twenty-three in all, so a DTO left
            // out here gets no GenericServices setup from this method.
            configData.AddSingleDto<StandaloneAptitude>();
            configData.AddSingleDto<ExtendedCharacterAptitude>();
            configData.AddSingleDto<CharacteristicDto>();
            configData.AddSingleDto<CharacterCharacteristicDto>();
            configData.AddSingleDto<SkillDto>();
            configData.AddSingleDto<CharacterSkillDto>();
            configData.AddSingleDto<TalentDto>();
            configData.AddSingleDto<CharacterTalentDto>();
            // The concrete CharacterDto chosen by the caller is registered, not CharacterBase.
            configData.AddSingleDto<CharacterDto>();
            configData.AddSingleDto<StandaloneTrait>();
            configData.AddSingleDto<ExtendedCharacterTrait>();
            // EliteAdvanceData and Disorder are qualified with data.dto because no using covers
            // that namespace.
            configData.AddSingleDto<data.dto.EliteAdvanceData>();
            configData.AddSingleDto<PowerDto>();
            configData.AddSingleDto<PowerSet>();
            configData.AddSingleDto<CharacterPowerDto>();
            configData.AddSingleDto<MutationTrait>();
            configData.AddSingleDto<MutationCharacteristic>();
            configData.AddSingleDto<StandaloneMutation>();
            configData.AddSingleDto<ExtendedCharacterMutation>();
            configData.AddSingleDto<CreationStep>();
            configData.AddSingleDto<StandaloneMalignancy>();
            configData.AddSingleDto<ExtendedCharacterMalignancy>();
            configData.AddSingleDto<data.dto.Disorder>();
        }
    }
}
