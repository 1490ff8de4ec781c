/*
 * Saving configuration for ExtendedCharacterTalent to CharacterTalentEntity, built on
 * SavingMapping's id handling.
 */
using AutoMapper;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;

namespace CharacterData.data.mappings.talent {
    public class ExtendedCharacterTalentMapping : SavingMapping<ExtendedCharacterTalent, CharacterTalentEntity> {
        public sealed override System.Action<IMappingExpression<ExtendedCharacterTalent, CharacterTalentEntity>> SpecificAlterSaveMapping
            => cfg => {
                // AutoMapper leaves the entity's Talent member as it is and copies only the other
                // members from the DTO.
                cfg
                    .ForMember(p => p.Talent, x => x.Ignore());
            };
    }
}
