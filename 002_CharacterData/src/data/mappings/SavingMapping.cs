/*
 * Base saving setup for DTO and entity pairs that carry ids: collection items are matched by id,
 * and a DTO at id 0 receives its database id once the entity gets it.
 */
using AutoMapper;
using CharacterData.data.dto;
using CharacterData.data.entities;
using GenericServices.Configuration;

namespace CharacterData.data.mappings {
    public abstract class SavingMapping<Dto, Entity> : PerDtoConfig<Dto, Entity> where Dto : DtoWithId where Entity : EntityWithId {
        public sealed override System.Action<IMappingExpression<Dto, Entity>> AlterSaveMapping => cfg => {
            // The base rules are applied first, and the subclass hook then extends that same
            // expression.
            SpecificAlterSaveMapping.Invoke(GetBasicAlteredSaveMapping(cfg));
        };

        public virtual System.Action<IMappingExpression<Dto, Entity>> SpecificAlterSaveMapping => cfg => {};

        public sealed override bool? UseSaveChangesWithValidation => true;

        public static void CheckIfModified(Dto dto, Entity entity) {
            if (dto.Id == 0) {
                // Only new DTOs, those still at id 0, subscribe to be told their id.
                entity.IdFromDatabaseReceived += dto.HandleNewId;
            }
        }

        public static IMappingExpression<Dto, Entity> GetBasicAlteredSaveMapping(IMappingExpression<Dto, Entity> cfg) {
            return cfg
                .EqualityComparison((source, destination) => source.Id == destination.id)
                .AfterMap(CheckIfModified);
        }
    }
}
