/*
 * Answers requirement checks for one character by combining a read-only view of that character
 * with skill and talent catalogues. The constructor keeps the character and both sources. It also
 * wraps that same character in four adapters (characteristics, skills, talents, powers) once, so
 * every later query through them reads that one character object. Talent listing and the two
 * specialist checks are passed straight to the catalogues. The class meets both the plain and the
 * ITalentFullInfo-typed requirements interface with these members.
 */
using CharacterManagementData.data.dto.character;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.logic.talentSet;
using CharacterData.data.dto.trait;
using CharacterData.data.dto;
using CharacterData.data.dto.power;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.skill;
using CharacterManagementData.logic.talent;
using CharacterManagementData.logic.power;
using CharacterManagementData.io.skill;
using CharacterManagementData.io.talent;

namespace CharacterManagementData.logic
{
    public sealed class ExtendedRequirementsDataSource : IRequirementsDataSource, IRequirementsDataSource<ITalentFullInfo>
    {
        /// <summary>
        /// Held with its full WithNames type, which is what the adapter constructors receive;
        /// Character hands out the same object typed only as the narrower IReadOnlyCharacter.
        /// </summary>
        private readonly IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithNameAndAptitudes, IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName, ICharacterMalignancyWithName, IDisorder> _character;
        private readonly ISkillSource<ISkill> _skillSource;
        private readonly ITalentSource<ITalentFullInfo> _talentSource;

        public ExtendedRequirementsDataSource(
            IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithNameAndAptitudes, IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName, ICharacterMalignancyWithName, IDisorder> character,
            ISkillSource<ISkill> skillSource,
            ITalentSource<ITalentFullInfo> talentSource)
        {
            _character = character;
            _skillSource = skillSource;
            _talentSource = talentSource;
            // The adapters are built here rather than on each access, so the four properties
            // return the same instances for the life of this object.
            CharacteristicAdapter = new ExtendedReadOnlyCharacterCharacteristicAdapter(character);
            SkillAdapter = new ExtendedReadOnlyCharacterSkillAdapter(character);
            TalentAdapter = new ExtendedReadOnlyCharacterTalentAdapter(character);
            PowerAdapter = new ExtendedReadOnlyCharacterPowerAdapter(character);
        }

        /// <summary>
        /// Returns _character itself, upcast to the narrower interface, with no wrapper around it.
        /// </summary>
        public IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude, IReadOnlyCharacterCharacteristic, IReadOnlyCharacterSkill, IReadOnlyCharacterTalent, IReadOnlyCharacterTrait, IEliteAdvanceData, IReadOnlyCharacterPower, ICharacterMutation, ICharacterMalignancy, IDisorder> Character =>
            _character;

        public IReadOnlyCharacterCharacteristicAdapter CharacteristicAdapter { get; }
        public IReadOnlyCharacterSkillAdapter SkillAdapter { get; }
        public IReadOnlyCharacterTalentAdapter TalentAdapter { get; }
        public IReadOnlyCharacterPowerAdapter PowerAdapter { get; }

        /// <summary>
        /// Evaluated on every read, so it reflects whatever AllTalents returns at that moment.
        /// </summary>
        public IReadOnlyList<ITalentFullInfo> AvailableTalents =>
            _talentSource.AllTalents;

        /// <summary>
        /// Both specialist checks depend only on the name and the catalogues, not on the character.
        /// </summary>
        public bool IsSkillSpecialist(string name) =>
            _skillSource.IsSkillSpecialist(name);

        public bool IsTalentSpecialist(string name) =>
            _talentSource.IsTalentSpecialist(name);
    }
}
