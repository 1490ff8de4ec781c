/*
 * Bundles the nine data sources used during character creation into one object, so they can be
 * passed around as a single dependency. The constructor takes each source once and stores it in a
 * get-only property. Nothing is validated, so a null argument is kept and only shows up when that
 * property is used. The trait source is the only one whose element type is left open, through
 * TraitDto. The aptitude, skill, talent and power sources are fixed to their extended and
 * standalone DTOs.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.io;
using CharacterData.data.dto.trait;
using CharacterManagementData.io.power;
using CharacterManagementData.io.mutation;
using CharacterManagementData.io.malignancy;
using CharacterManagementData.io.characteristic;
using CharacterManagementData.io.skill;
using CharacterManagementData.io.aptitude;
using CharacterManagementData.io.talent;
using CharacterData.data.dto.power;
using CharacterManagementData.logic;

namespace CharacterManagerService.infrastructure
{
    /// <summary>
    /// TraitDto must implement ICharacterTrait; it sets the element type of CharacterTraitSource
    /// and affects nothing else in the class.
    /// </summary>
    public sealed class CreationDataSources<TraitDto> where TraitDto : ICharacterTrait
    {
        public CreationDataSources(ICharacterAptitudeSource<ExtendedCharacterAptitude> characterAptitudeSource,
                                   ICharacteristicSource characteristicSource,
                                   ICharacterSkillSource<StandaloneSkill, ExtendedCharacterSkill> characterSkillSource,
                                   ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent> characterTalentSource,
                                   ICharacterTraitSource<TraitDto> characterTraitSource,
                                   ICharacterPowerSource<StandalonePower, ExtendedCharacterPower> characterPowerSource,
                                   IFullMutationSource mutationSource,
                                   IFullMalignancySource malignancySource,
                                   IRequirementsDataSource requirementsDataSource)
        {
            // Plain assignments with no null checks, so each property returns exactly the
            // reference passed to the constructor.
            CharacterAptitudeSource = characterAptitudeSource;
            CharacteristicSource = characteristicSource;
            CharacterSkillSource = characterSkillSource;
            CharacterTalentSource = characterTalentSource;
            CharacterTraitSource = characterTraitSource;
            CharacterPowerSource = characterPowerSource;
            MutationSource = mutationSource;
            MalignancySource = malignancySource;
            RequirementsDataSource = requirementsDataSource;
        }

        public ICharacterAptitudeSource<ExtendedCharacterAptitude> CharacterAptitudeSource { get; }

        public ICharacteristicSource CharacteristicSource { get; }

        public ICharacterSkillSource<StandaloneSkill, ExtendedCharacterSkill> CharacterSkillSource { get; }

        public ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent> CharacterTalentSource { get; }

        /// <summary>
        /// The only property typed by the class parameter, so instances built with different
        /// TraitDto types are different closed types.
        /// </summary>
        public ICharacterTraitSource<TraitDto> CharacterTraitSource { get; }

        public ICharacterPowerSource<StandalonePower, ExtendedCharacterPower> CharacterPowerSource { get; }

        public IFullMutationSource MutationSource { get; }

        public IFullMalignancySource MalignancySource { get; }

        public IRequirementsDataSource RequirementsDataSource { get; }
    }
}
