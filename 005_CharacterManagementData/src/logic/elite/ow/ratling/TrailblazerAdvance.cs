/*
 * Defines the Trailblazer elite advance, a hidden, deactivable advance. Its constructor gives the
 * base class the Trailblazer type and the requirements source. The overrides return seven forced
 * aptitudes, two talents in the multiple option and one talent in the single option.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;

namespace CharacterManagementData.logic.elite.ow.ratling
{
    class TrailblazerAdvance : DeactivableHiddenAdvance
    {
        /// <summary>
        /// This static list is shared by all instances through the property below, so editing it
        /// would change every Trailblazer advance.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.INTELLIGENCE),
            new(AptitudeType.OFFENCE),
            new(AptitudeType.FIELDCRAFT),
            new(AptitudeType.DEFENCE),
            new(AptitudeType.FINESSE),
            new(AptitudeType.TOUGHNESS),
            new(AptitudeType.BALLISTIC_SKILL)
        ];
        public TrailblazerAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Trailblazer, requirementsDataSource) { }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return [new TalentBaseData(name: "Catfall", null, false, false), new TalentBaseData(name: "Disarm", null, false, false)];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData(name: "Surefoot Wayfinder", null, false, false);
        }
    }
}
