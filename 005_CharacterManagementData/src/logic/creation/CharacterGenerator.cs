using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.io.malignancy;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.mutation;

namespace CharacterManagementData.logic.creation
{
    /// <summary>
    /// Fills a created character from the saved creation steps. The generators run in a fixed order
    /// because each later one reads what the earlier ones wrote to the character.
    /// </summary>
    public class CharacterGenerator<CharacteristicsGeneratorType, TraitDto>(
        CreationGenerators<CharacteristicsGeneratorType, TraitDto> generators,
        IMalignancySource malignancySource,
        ICreationStepsStorageWithAllChoices creationStepsStorage)
        : ICharacterGenerator<TraitDto>
        where CharacteristicsGeneratorType : ICharacteristicsGenerator
        where TraitDto : ExtendedCharacterTrait
    {
        private readonly CreationGenerators<CharacteristicsGeneratorType, TraitDto> _generators = generators;
        private readonly IMalignancySource _malignancySource = malignancySource;
        private readonly ICreationStepsStorageWithAllChoices _creationStepsStorage = creationStepsStorage;
        protected CharacteristicsGeneratorType CharacteristicsGenerator => _generators.CharacteristicsGenerator;
        protected IMutationCreationGenerator<TraitDto> MutationCreationGenerator => _generators.MutationCreationGenerator;

        /// <summary>
        /// Returns the choice sets produced: at most one aptitude set, followed by the sets from
        /// the elite advance generator.
        /// </summary>
        public async Task<IReadOnlyList<ChoiceResultsChoicesOnlySet>> GenerateCharacterAsync(
            CreatedCharacter<TraitDto> character)
        {
            // aptitudes have to be generated in special way
            // as their set is already known because of chosen creation type
            var aptitudeArrays = await _generators.AptitudeGenerator
                .GenerateCharacterAptitudesAsync(character, _creationStepsStorage);

            // now start filling in data in character from creation steps that are already saved
            var allOutputs = _creationStepsStorage.GetAllStandardCreationStageOutputs();

            // The totals replace, rather than add to, any values already on the character. With no
            // stage outputs, each becomes zero.
            character.Fate = allOutputs.Sum(o => o.FateModifier);
            character.Wounds = allOutputs.Sum(o => o.WoundsModifier);
            character.Corruption = allOutputs.Sum(o => o.CorruptionPoints);
            character.Insanity = allOutputs.Sum(o => o.InsanityPoints);
            // Disorders are added in stage order. A disorder granted by two stages is passed to
            // AddDisorder twice.
            foreach (var d in allOutputs.SelectMany(o => o.Disorders))
            {
                character.AddDisorder(d);
            }

            foreach (var malignancyId in allOutputs.SelectMany(o => o.MalignancyIds))
            {
                // Single throws when a saved id matches no malignancy or more than one, so
                // creation fails instead of skipping the id.
                var malignancy = _malignancySource.AllMalignancies.Single(m => m.Id == malignancyId);
                character.AddMalignancy(new(malignancy));
            }

            //skills generation uses aptitudes so they have to be generated before
            var skillGenerator = _generators.SkillGenerator;
            skillGenerator.Generate(character, _creationStepsStorage);

            // talents generation uses aptitudes so they have to be generated before
            // also, talents including duplicate can be generated only when both characteristics and skills are known
            // also, custom implementations can use more data from character for generation process, for example RT2Obrivel mandatory careers also grants free talent
            var talentGenerator = _generators.TalentGenerator;
            // Duplicate talents are kept here and only resolved by HandleDuplicates further down.
            talentGenerator.GenerateWithDuplicates(character, _creationStepsStorage);

            // aptitudes, talents, characteristics and key skills are needed before special characteristics due to corruption and insanity
            var characteristicsGenerator = CharacteristicsGenerator;
            characteristicsGenerator.Generate(character);

            // cash generation is independent from other things, but live imperials are determined based on traits
            _generators.TraitGenerator.Generate(character, _creationStepsStorage);

            // at this point all creation steps should be done and creation steps should be saved to character
            character.SetCreationSteps(_creationStepsStorage.GetAllChosenStepsToSaveInCharacter());

            // mutations can affect other traits (already known), characteristics, skill, corruption and insanity (known too)
            // also affect creation steps (so need to be set before this)
            MutationCreationGenerator.Generate(character);

            // activation have to be known mostly to inform upgade choice UI elements about default values
            _generators.ActivationGenerator.HandleActivationAndXp(character, _creationStepsStorage);

            // all sets of effects per creation stages can be joined as all talents, skills and characteristics are known
            new AlternativeCharacteristicModifierForTalentHandler<CreatedCharacter<TraitDto>>(talentGenerator)
                .Handle(character, allOutputs.SelectMany(o => o.AlternativeCharacteristicModifiersForTalents));
            // Both handlers use the same stage outputs read at the start. Outputs added to storage
            // after that point are not seen.
            new AlternativeCharacteristicModifierForSkillHandler<CreatedCharacter<TraitDto>>(skillGenerator)
                .Handle(character, allOutputs.SelectMany(o => o.AlternativeCharacteristicModifiersForSkills));

            // duplicates can be removed here, only if talent is already gotten in all other way - this would not be true before
            talentGenerator.HandleDuplicates(character);

            // elite advanceses based on characteristics generation - colony sentinel, custodes and so on
            var eliteAdvanceAbstractClasses = await _generators.EliteAdvanceGenerator.GenerateAsync(character);

            // When the creation type produced no aptitude arrays, no empty aptitude set is added.
            if (aptitudeArrays.Count == 0)
            {
                return eliteAdvanceAbstractClasses;
            }

            ChoiceResultsChoicesOnlySet aptitudeSet = new();
            aptitudeSet.ChoiceAptitudesData.AddRange(aptitudeArrays);
            // The aptitude set is always first in the result, ahead of the elite advance sets.
            return [aptitudeSet, .. eliteAdvanceAbstractClasses];
        }
    }
}
