/*
 * Defines the Fixer elite advance, a hidden, deactivable advance. The constructor passes the Fixer
 * type and the requirements source to the base class, and the overrides supply its seven forced
 * aptitudes, a pair of talent options and a single talent option. Its aptitude list is the same as
 * the one RatlingAdvance uses.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.elite.ow.ratling
{
    class FixerAdvance : DeactivableHiddenAdvance
    {
        /// <summary>
        /// This is a static list, so every instance returns the same list object and a change to it
        /// would show in all Fixer advances.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.INTELLIGENCE),
            new(AptitudeType.STRENGTH),
            new(AptitudeType.OFFENCE),
            new(AptitudeType.DEFENCE),
            new(AptitudeType.SOCIAL),
            new(AptitudeType.PERCEPTION),
            new(AptitudeType.GENERAL)
        ];
        public FixerAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Fixer, requirementsDataSource) { }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return [new TalentBaseData(name: "Combat Sense", null, false, false), new TalentBaseData(name: "Polyglot", null, false, false)];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData(name: "Ratling Requisitions", null, false, false);
        }
    }
}
