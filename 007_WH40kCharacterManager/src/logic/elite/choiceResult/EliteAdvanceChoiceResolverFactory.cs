/*
 * Builds the choice resolver used for elite advances on a fully created Character. Each
 * GetResolver call creates a new EliteAdvanceMainUserChoiceResolver. It combines the two
 * dependencies fixed at construction, the static data provider and the owner choice handlers, with
 * the power source, talent source, requirements data source and psyker factory taken from the
 * supplied management set. Nothing is cached, so every call yields a separate resolver tied to
 * that set's sources.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.trait;
using CharacterManagementData.logic.character;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.character.state;

namespace WH40kCharacterManager.logic.elite.choiceResult
{
    public sealed class EliteAdvanceChoiceResolverFactory : IEliteAdvanceChoiceResolverFactory
    {
        private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;
        private readonly CharacterOwnerChoiceHandlers _characterOwnerChoiceHandlers;

        public EliteAdvanceChoiceResolverFactory(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
            CharacterOwnerChoiceHandlers characterOwnerChoiceHandlers)
        {
            _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
            _characterOwnerChoiceHandlers = characterOwnerChoiceHandlers;
        }

        public IEliteAdvanceChoiceResolver<Character> GetResolver(
            ICharacterManagementSet<
                ExtendedCharacterAptitude,
                ExtendedCharacterCharacteristic,
                ExtendedCharacterSkill,
                ExtendedCharacterTalent,
                ExtendedCharacterTrait,
                ExtendedCharacterPower,
                Character,
                IUpdateableCharacterTalentSource,
                IUpdateablePowerSource> characterManagementSet)
        {
            // The psyker factory is read from the set's CreationType rather than injected into
            // this factory.
            return new EliteAdvanceMainUserChoiceResolver(_staticCharacterRelatedDataProvider,
                characterManagementSet.PowerSource, characterManagementSet.TalentSource,
                characterManagementSet.RequirementsDataSource,
                characterManagementSet.CreationType.PsykerFactory,
                _characterOwnerChoiceHandlers);
        }
    }
}
