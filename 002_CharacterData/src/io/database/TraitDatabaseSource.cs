/*
 * Base trait source: reads all standalone traits once, untracked, and turns the trait of a given
 * TraitType into a per-character DTO through the subclass's GetCharacterTrait.
 */
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using GenericServices;
using System.Collections.Generic;
using System.Linq;

namespace CharacterData.io.database {
    public abstract class TraitDatabaseSource<CharacterTraitDto> : ICharacterTraitSource<CharacterTraitDto>, ITraitSource
        where CharacterTraitDto : ICharacterTrait {
        /// <summary>
        /// The field is static, so one list serves every instance with the same CharacterTraitDto;
        /// it is filled on first use and never reloaded.
        /// </summary>
        private static IEnumerable<StandaloneTrait> _allTraits;

        private readonly IReadOnlyCrudServicesAsync _databaseService;

        protected TraitDatabaseSource(IReadOnlyCrudServicesAsync databaseService) {
            _databaseService = databaseService;
        }

        public IEnumerable<StandaloneTrait> GetAllTraits() {
            return _allTraits ??= _databaseService.ReadManyNoTracked<StandaloneTrait>().ToList();
        }

        public CharacterTraitDto GetCharacterTraitByType(TraitType type, int? howMany = null, long? characteristicId = null) {
            // Single throws if no trait, or more than one trait, has this type.
            var standalone = GetAllTraits().Single(trait => trait.Type == type);
            return GetCharacterTrait(standalone, howMany, characteristicId);
        }

        protected abstract CharacterTraitDto GetCharacterTrait(StandaloneTrait originalTrait, int? howMany = null, long? characteristicId = null);
    }

}
