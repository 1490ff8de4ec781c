/*
 * Defines the Crimson Exemplar elite advance, a hidden, deactivable advance. Its constructor
 * passes the CrimsonExemplar type and the requirements source to the base class. Its overrides
 * supply seven forced aptitudes, two talents for the multiple-talent option and one talent for the
 * single option.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.elite.ow.techpriest
{
    class CrimsonExemplar : DeactivableHiddenAdvance
    {
        /// <summary>
        /// The property returns this shared static list itself rather than a new list, so callers
        /// must leave it unchanged.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.STRENGTH),
            new(AptitudeType.PERCEPTION),
            new(AptitudeType.FINESSE),
            new(AptitudeType.TOUGHNESS),
            new(AptitudeType.KNOWLEDGE),
            new(AptitudeType.AGILITY),
            new(AptitudeType.BALLISTIC_SKILL)
        ];
        public CrimsonExemplar(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.CrimsonExemplar, requirementsDataSource) { }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return [new TalentBaseData(name: "Meditation", null, false, false), new TalentBaseData(name: "Weapon-Tech", null, false, false)];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData(name: "Integrated Weapon Expertise", null, false, false);
        }
    }
}
