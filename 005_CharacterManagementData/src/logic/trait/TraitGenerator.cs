/*
 * Gathers the traits produced by all standard creation stages and adds each distinct one to a
 * character. Each stored raw trait entry is turned into a full trait through the injected source
 * and filtered by the traits comparer before it is added.
 */
using CharacterData.data.dto.trait;
using CharacterData.io;
using CharacterData.logic.trait;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trait
{
    public sealed class TraitGenerator<TraitDto> : ITraitGenerator<TraitDto> where TraitDto : ExtendedCharacterTrait
    {
        private readonly ICharacterTraitSource<TraitDto> _source;

        public TraitGenerator(ICharacterTraitSource<TraitDto> traitSource)
        {
            _source = traitSource;
        }

        public void Generate(CreatedCharacter<TraitDto> character, ICreationStepsStorage creationStepsStorage)
        {
            // Distinct keeps the first of any traits the comparer treats as equal, so the order of
            // the stage outputs decides which copy is added. The chain is lazy, so the source
            // lookups happen while the loop runs.
            foreach(TraitDto t in creationStepsStorage.GetAllStandardCreationStageOutputs().SelectMany(o => GetTraitsFromBaseData(o.Traits)).Distinct(new TraitsEqualityComparer()))
            {
                character.AddTrait(t);
            }
        }

        /// <summary>
        /// Every output's Traits must be non-null, because Select throws on a null source. Each
        /// entry's type, count and characteristic id are passed to the source unchanged.
        /// </summary>
        private IEnumerable<TraitDto> GetTraitsFromBaseData(IEnumerable<TraitBaseData> data) => data.Select(d => _source.GetCharacterTraitByType(d.Type, d.HowMany, d.CharacteristicId));
    }
}
