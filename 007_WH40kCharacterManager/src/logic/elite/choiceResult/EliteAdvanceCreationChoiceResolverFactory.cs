/*
 * Supplies elite-advance choice resolvers for characters still being created, typed over
 * CreatedCharacter and the plain talent and power source interfaces. The factory copies the static
 * data provider and owner choice handlers given at construction into every resolver. It takes the
 * power source, talent source, requirements data source and psyker factory from the management set
 * passed to GetResolver. The resolver it builds differs from its base class in two ways. It wires
 * in a creation-specific skill source built from the static provider's skill source, and it turns
 * the talent and power source adjustment hook into a no-op.
 */
using CharacterManagementData.data.dto.character;
using CharacterManagementData.logic.character;
using IEliteAdvanceCreationChoiceResolverFactory =
    CharacterManagementData.logic.elite.choiceResult.IEliteAdvanceCreationChoiceResolverFactory<
        CharacterData.data.dto.trait.ExtendedCharacterTrait>;
using IEliteAdvanceChoiceResolver =
    CharacterManagementData.logic.elite.choiceResult.IEliteAdvanceChoiceResolver<
        CharacterData.data.dto.aptitude.ExtendedCharacterAptitude,
        CharacterManagementData.data.dto.characteristic.ExtendedCharacterCharacteristic,
        CharacterData.data.dto.skill.ExtendedCharacterSkill,
        CharacterData.data.dto.talent.ExtendedCharacterTalent,
        CharacterData.data.dto.trait.ExtendedCharacterTrait,
        CharacterData.data.dto.power.ExtendedCharacterPower>;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.io.power;
using CharacterManagementData.io.talent;
using CharacterManagementData.logic.skill;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character.state;

namespace WH40kCharacterManager.logic.elite.choiceResult
{
    public sealed class EliteAdvanceCreationChoiceResolverFactory : IEliteAdvanceCreationChoiceResolverFactory
    {
        private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;
        private readonly CharacterOwnerChoiceHandlers _characterOwnerChoiceHandlers;

        public EliteAdvanceCreationChoiceResolverFactory(
            IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
            CharacterOwnerChoiceHandlers characterOwnerChoiceHandlers)
        {
            _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
            _characterOwnerChoiceHandlers = characterOwnerChoiceHandlers;
        }

        /// <summary>
        /// Returns a new resolver on every call, exposed through the aliased
        /// IEliteAdvanceChoiceResolver over the Extended* types.
        /// </summary>
        public IEliteAdvanceChoiceResolver GetResolver(
            ICharacterManagementSet<ExtendedCharacterAptitude,
                ExtendedCharacterCharacteristic,
                ExtendedCharacterSkill,
                ExtendedCharacterTalent,
                ExtendedCharacterTrait,
                ExtendedCharacterPower,
                CreatedCharacter<ExtendedCharacterTrait>,
                ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent>,
                ICharacterPowerSource<StandalonePower, ExtendedCharacterPower>>
                characterManagementSet)
        {
            return new EliteAdvanceCreationUserChoiceResolver(_staticCharacterRelatedDataProvider,
                characterManagementSet.PowerSource, characterManagementSet.TalentSource,
                characterManagementSet.RequirementsDataSource, characterManagementSet.CreationType.PsykerFactory,
                _characterOwnerChoiceHandlers);
        }
    }

    /// <summary>
    /// Binds the generic user choice resolver to the Extended* characteristic, skill, talent and
    /// power types. It also binds it to ICharacterTalentSource and ICharacterPowerSource over the
    /// standalone talent and power types.
    /// </summary>
    public sealed class EliteAdvanceCreationUserChoiceResolver : EliteAdvanceUserChoiceResolver<
        ExtendedCharacterCharacteristic,
        ExtendedCharacterSkill,
        ExtendedCharacterTalent,
        ExtendedCharacterPower,
        ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent>,
        ICharacterPowerSource<StandalonePower, ExtendedCharacterPower>>
    {
        /// <summary>
        /// The caller supplies no skill source; one is made here as a CharacterSkillCreationSource
        /// over staticCharacterRelatedDataProvider.SkillSource. Every other argument is forwarded
        /// to the base unchanged.
        /// </summary>
        public EliteAdvanceCreationUserChoiceResolver(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
            ICharacterPowerSource<StandalonePower, ExtendedCharacterPower> powerSource,
            ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent> talentSource,
            CharacterManagementData.logic.IRequirementsDataSource requirementsDataSource,
            CharacterManagementData.logic.elite.IPsykerAdvanceFactory psykerAdvanceFactory, CharacterOwnerChoiceHandlers choiceHandlers)
            : base(staticCharacterRelatedDataProvider,
                new CharacterSkillCreationSource(staticCharacterRelatedDataProvider.SkillSource), powerSource,
                talentSource, requirementsDataSource, psykerAdvanceFactory, choiceHandlers)
        {

        }

        /// <summary>
        /// Empty, so whenever the base class calls this hook, the talent and power sources this
        /// resolver was given are left unchanged.
        /// </summary>
        protected override void AdjustTalentAndPowerSourceIfNecessary()
        {
        }
    }
}
