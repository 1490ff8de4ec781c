/*
 * Adapts a full read-only character view to IReadOnlyCharacterCharacteristicAdapter and exposes
 * two characteristic queries. Lookups by type go straight to the wrapped character. The
 * elite-bonus query filters the character's characteristics against its aptitudes. The adapter
 * keeps a reference to the character and reads it on every call, so each result reflects the
 * character's state at that moment.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.characteristic;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.characteristics
{
    /// <summary>
    /// Wrapper class that provides additional methods used by CharacteristicsController, but doesn't require any kind of Creation Type
    /// </summary>
    public sealed class ExtendedReadOnlyCharacterCharacteristicAdapter : IReadOnlyCharacterCharacteristicAdapter
    {
        /// <summary>
        /// The wrapped character; this adapter uses only its GetCharacteristicByType method and its
        /// Characteristics and Aptitudes collections.
        /// </summary>
        private readonly IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName,
            IReadOnlyCharacterCharacteristicWithNameAndAptitudes, IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName,
            IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName,
            ICharacterMalignancyWithName, IDisorder> _character;

        public ExtendedReadOnlyCharacterCharacteristicAdapter(IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName,
            IReadOnlyCharacterCharacteristicWithNameAndAptitudes, IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName,
            IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName,
            ICharacterMalignancyWithName, IDisorder> character)
        {
            _character = character;
        }

        /// <inheritdoc/>
        public IReadOnlyCharacterCharacteristic GetCharacterCharacteristicByType(CharacteristicType type)
        {
            // Nothing is cached, so each call asks the wrapped character.
            return _character.GetCharacteristicByType(type);
        }

        /// <inheritdoc/>
        public IReadOnlyList<long> GetCharacteristicIdsThatCanReceiveEliteBonus()
        {
            // A characteristic qualifies when its EliteBonus is below 2 and the character owns an
            // aptitude whose AptitudeId equals the characteristic's FirstAptitude id;
            // SecondAptitude is not considered. For example, EliteBonus 1 with the first aptitude
            // owned is included, while EliteBonus 2 is never included. ToList copies the ids, so
            // the returned list does not change afterwards.
            return _character.Characteristics
                .Where(characteristic => characteristic.EliteBonus < 2 &&
                _character.Aptitudes.Any(aptitude => characteristic.FirstAptitude.Id == aptitude.AptitudeId))
                .Select(c => c.CharacteristicId).ToList();
        }
    }

}
