/*
 * Specializes the generic character management set from the CharacterManagementData library to
 * this application's concrete aptitude, characteristic, skill, talent, trait, power and character
 * types, plus its updateable talent and power sources. The aliases above fix those nine type
 * arguments in one place, so the derived class adds no members of its own and all behavior lives
 * in the base. Construction also builds the requirements data source that the base expects, wiring
 * it from the character, the skill source of the static data provider, and the same talent source
 * handed to the base.
 */
using CharacterManagementData.logic.creation;
using Character = WH40kCharacterManager.data.dto.character.Character;
using CharacterAptitude =
    CharacterData.data.dto.aptitude.ExtendedCharacterAptitude;

using CharacterCharacteristic =
    WH40kCharacterManager.data.dto.ExtendedCharacterCharacteristic;

using CharacterManagementDataSet =
    CharacterManagementData.logic.character.CharacterManagementSet<
        CharacterData.data.dto.aptitude.ExtendedCharacterAptitude,
        WH40kCharacterManager.data.dto.ExtendedCharacterCharacteristic,
        WH40kCharacterManager.data.dto.skill.ExtendedCharacterSkill,
        WH40kCharacterManager.data.dto.talent.ExtendedCharacterTalent,
        CharacterData.data.dto.trait.ExtendedCharacterTrait,
        WH40kCharacterManager.data.dto.power.ExtendedCharacterPower,
        WH40kCharacterManager.data.dto.character.Character,
        WH40kCharacterManager.io.IUpdateableCharacterTalentSource,
        WH40kCharacterManager.io.IUpdateablePowerSource>;

using CharacterSkill =
    WH40kCharacterManager.data.dto.skill.ExtendedCharacterSkill;

using CharacterTalent =
    WH40kCharacterManager.data.dto.talent.ExtendedCharacterTalent;

using CharacterTrait = CharacterData.data.dto.trait.ExtendedCharacterTrait;

using CharacterPower =
    WH40kCharacterManager.data.dto.power.ExtendedCharacterPower;

using UpdateableCharacterTalentSource =
    WH40kCharacterManager.io.IUpdateableCharacterTalentSource;

using UpdateablePowerSource = WH40kCharacterManager.io.IUpdateablePowerSource;

namespace WH40kCharacterManager.logic.character
{
    public sealed class CharacterManagementSet : CharacterManagementDataSet
    {
        /// <summary>
        /// The static data provider is only read here for its SkillSource and is not kept. The
        /// talentSource instance is shared by the base and the requirements data source, so both
        /// see the same talent data.
        /// </summary>
        public CharacterManagementSet
        (
            Character character,
            CreationType creationType,
            io.IStaticCharacterRelatedDataProvider
                staticCharacterRelatedDataProvider,
            CharacterManagementData.io.mutation.IFullMutationSource
                mutationSource,
            CharacterManagementData.io.malignancy.IFullMalignancySource
                malignancySource,
            UpdateablePowerSource powerSource,
            UpdateableCharacterTalentSource talentSource
        ) : base
        (
            character,
            creationType,
            mutationSource,
            malignancySource,
            powerSource,
            talentSource,
            new CharacterManagementData.logic.ExtendedRequirementsDataSource
            (
                character,
                staticCharacterRelatedDataProvider.SkillSource,
                talentSource
            )
        ) { }
    }
}
