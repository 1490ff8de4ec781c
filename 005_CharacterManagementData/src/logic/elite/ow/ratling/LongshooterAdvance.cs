/*
 * Defines the Longshooter elite advance, a hidden, deactivable advance. The constructor hands the
 * Longshooter type and the requirements source to the base class. The overrides supply seven
 * forced aptitudes, two talents offered together and one single talent.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.elite.ow.ratling
{
    class LongshooterAdvance : DeactivableHiddenAdvance
    {
        /// <summary>
        /// The property below returns this same static list object to every instance, so it must
        /// not be modified.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.INTELLIGENCE),
            new(AptitudeType.STRENGTH),
            new(AptitudeType.FIELDCRAFT),
            new(AptitudeType.DEFENCE),
            new(AptitudeType.FINESSE),
            new(AptitudeType.WILLPOWER),
            new(AptitudeType.FELLOWSHIP)
        ];
        public LongshooterAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Longshooter, requirementsDataSource) { }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return [new TalentBaseData(name: "Leap Up", null, false, false), new TalentBaseData(name: "Meditation", null, false, false)];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData(name: "The Bigger They Are", null, false, false);
        }
    }
}
