/*
 * Defines the Enginseer Prime elite advance, a hidden, deactivable advance. The constructor gives
 * the base class the EnginseerPrime type and the requirements source. The overrides supply seven
 * forced aptitudes, which match TechPriestEnginseerAdvance's list, and its talent options.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.elite.ow.techpriest
{
    class EnginseerPrimeAdvance : DeactivableHiddenAdvance
    {
        /// <summary>
        /// This one static list object is returned to every instance, so a change here would apply
        /// to all Enginseer Prime advances.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.STRENGTH),
            new(AptitudeType.PERCEPTION),
            new(AptitudeType.WILLPOWER),
            new(AptitudeType.LEADERSHIP),
            new(AptitudeType.AGILITY),
            new(AptitudeType.KNOWLEDGE),
            new(AptitudeType.FELLOWSHIP)
        ];
        public EnginseerPrimeAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.EnginseerPrime, requirementsDataSource) { }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            // Peer is the only talent here whose third argument is true instead of false.
            return [new TalentBaseData(name: "Ferric Summons", null, false, false), new TalentBaseData(name: "Peer", specialisation: "Adeptus Mechanicus", true, false)];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData(name: "Battlefield Tech-Wright", null, false, false);
        }
    }
}
