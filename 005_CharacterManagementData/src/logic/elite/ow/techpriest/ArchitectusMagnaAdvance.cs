/*
 * Defines the Architectus Magna elite advance, a hidden, deactivable advance. The constructor
 * forwards the ArchitectusMagna type and the requirements source to the base class. The overrides
 * provide its seven forced aptitudes and its talents. The paired option includes Resistance with
 * the specialisation Fear.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.elite.ow.techpriest
{
    class ArchitectusMagnaAdvance : DeactivableHiddenAdvance
    {        
        /// <summary>
        /// Every instance returns this one static list, so altering it would affect all Architectus
        /// Magna advances.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.INTELLIGENCE),
            new(AptitudeType.STRENGTH),
            new(AptitudeType.TECH),
            new(AptitudeType.PERCEPTION),
            new(AptitudeType.TOUGHNESS),
            new(AptitudeType.KNOWLEDGE),
            new(AptitudeType.FELLOWSHIP)
        ];
        public ArchitectusMagnaAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.ArchitectusMagna, requirementsDataSource) { }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return [new TalentBaseData(name: "Lightning Reflexes", null, false, false), new TalentBaseData(name: "Resistance", specialisation: "Fear", false, false)];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData(name: "Accelerated Repairs", null, false, false);
        }
    }
}
