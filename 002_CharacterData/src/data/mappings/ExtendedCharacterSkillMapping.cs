/*
 * Saving configuration for ExtendedCharacterSkill to CharacterSkillEntity, built on
 * SavingMapping's id handling.
 */
using CharacterData.data.dto.skill;
using CharacterData.data.entities;
using AutoMapper;

namespace CharacterData.data.mappings {
    public class ExtendedCharacterSkillMapping : SavingMapping<ExtendedCharacterSkill, CharacterSkillEntity> {
        public sealed override System.Action<IMappingExpression<ExtendedCharacterSkill, CharacterSkillEntity>> SpecificAlterSaveMapping
            => cfg => {
                // AutoMapper leaves the entity's Skill member as it is and copies only the other
                // members from the DTO.
                cfg
                    .ForMember(p => p.Skill, x => x.Ignore());
            };
    }
}
