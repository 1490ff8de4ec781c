/*
 * Groups the eight generators that character creation needs into one object, so CharacterGenerator
 * takes a single dependency and reads each one through a property. The container only holds them.
 * The order in which they run lives in CharacterGenerator: aptitudes first, then skills, talents,
 * characteristics, traits, mutations, activation and XP, and elite advances last.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.trait;
using CharacterManagementData.logic.aptitude;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.mutation;
using CharacterManagementData.logic.skill;
using CharacterManagementData.logic.talent;
using CharacterManagementData.logic.trait;

namespace CharacterManagementData.logic.creation
{
    /// <summary>
    /// Unlike the other generators, the characteristics generator keeps its concrete type as a
    /// generic parameter, so code holding this container can reach members of that concrete type.
    /// TraitDto ties the trait, mutation and elite advance generators to the same trait type.
    /// </summary>
    public sealed class CreationGenerators<CharacteristicsGeneratorType, TraitDto>(
        IAptitudeGenerator<ExtendedCharacterAptitude> aptitudeGenerator, CharacteristicsGeneratorType characteristicsGenerator,
        ISkillGenerator skillGenerator, ITalentGenerator talentGenerator,
        ITraitGenerator<TraitDto> traitGenerator, IMutationCreationGenerator<TraitDto> mutationCreationGenerator, 
        IEliteAdvanceGenerator<TraitDto> eliteAdvanceGenerator, IActivationAndXpGenerator activationGenerator)
        where CharacteristicsGeneratorType : ICharacteristicsGenerator
        where TraitDto : ExtendedCharacterTrait
    {
        public IAptitudeGenerator<ExtendedCharacterAptitude> AptitudeGenerator { get; } = aptitudeGenerator;
        public CharacteristicsGeneratorType CharacteristicsGenerator { get; } = characteristicsGenerator;
        public ISkillGenerator SkillGenerator { get; } = skillGenerator;
        public ITalentGenerator TalentGenerator { get; } = talentGenerator;
        public ITraitGenerator<TraitDto> TraitGenerator { get; } = traitGenerator;
        public IMutationCreationGenerator<TraitDto> MutationCreationGenerator { get; } = mutationCreationGenerator;
        public IEliteAdvanceGenerator<TraitDto> EliteAdvanceGenerator { get; } = eliteAdvanceGenerator;
        public IActivationAndXpGenerator ActivationGenerator { get; } = activationGenerator;
    }
}
