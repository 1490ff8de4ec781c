/*
 * Configures how GenericServices maps a character DTO to and from CharacterEntity, generic over
 * the concrete talent, trait, power, characteristic and skill DTO types. On read it rebuilds the
 * talent set from its stored name and sorts characteristics; on save it stores the set's name.
 * Unlike the SavingMapping classes, it adds no id matching and no new-id callback.
 */
using AutoMapper;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.entities;
using CharacterData.logic.talentSet;
using GenericServices.Configuration;
using System.Linq;

namespace CharacterData.data.mappings{
    public class CharacterMapping<CharacterDto, TalentDto, TraitDto, PowerDto,
            CharacteristicDto, SkillDto> : PerDtoConfig<CharacterDto, CharacterEntity>
        where CharacterDto : CharacterBase<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto,
            TraitDto, PowerDto, ExtendedCharacterMutation, ExtendedCharacterMalignancy>
        where TalentDto : ICharacterTalent, IReadOnlyCharacterTalentWithName
        where TraitDto : ICharacterTrait, IReadOnlyCharacterTraitWithName
        where PowerDto : ICharacterPower, IReadOnlyCharacterPowerWithName
        where CharacteristicDto : ICharacterCharacteristic, IReadOnlyCharacterCharacteristicWithName
        where SkillDto : ICharacterSkill, IReadOnlyCharacterSkillWithName {
        /// <summary>
        /// Tells GenericServices to apply updates by mapping the DTO onto the entity with
        /// AutoMapper.
        /// </summary>
        public sealed override string UpdateMethod => "AutoMapper";

        /// <summary>
        /// Entities are validated when changes are saved.
        /// </summary>
        public sealed override bool? UseSaveChangesWithValidation => true;

        public sealed override System.Action<IMappingExpression<CharacterEntity, 
                CharacterDto>> AlterReadMapping => cfg => {
            // The entity keeps the talent set as a name string, and ParseTalentSetName turns it
            // back into an object. Characteristics come out in ascending characteristicId order,
            // so ids 3, 1, 2 read as 1, 2, 3.
            cfg
                .ForMember(character => character.TalentSet,
                    x => x.MapFrom(characters => TalentSet.ParseTalentSetName(characters.talentSet)))
                .ForMember(character => character.Characteristics,
                    x => x.MapFrom(characters => characters.Characteristics
                        .OrderBy(characteristic => characteristic.characteristicId)));
        };

        public sealed override System.Action<IMappingExpression<CharacterDto, CharacterEntity>> AlterSaveMapping
            => cfg => {
                // Only the set's Name is stored, which ParseTalentSetName reverses on read.
                cfg
                    .ForMember(characters => characters.talentSet,
                        x => x.MapFrom(character => character.TalentSet.Name));
            };
    }
}
