/*
 * Defines the Rector Erudite elite advance, another type in
 * MinistorumPriestAdvance.PriestSpecialities. It gives the DeactivableHiddenAdvance base seven
 * forced aptitudes, the Polyglot and Total Recall pair, and Confessor as the single talent.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
#pragma warning disable CS0162
#pragma warning disable S125

namespace CharacterManagementData.logic.elite.ow.priest
{
    internal class RectorEruditeAdvance : DeactivableHiddenAdvance
    {
        public RectorEruditeAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.RectorEruditeAdvance, requirementsDataSource)
        {
        }

        /// <summary>
        /// These are the same seven aptitudes as IncinerantPriestAdvance, held in a separate static
        /// list that every instance shares and that the property returns without copying.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new(AptitudeType.Charisma),
            new(AptitudeType.Social),
            new(AptitudeType.Fieldcraft),
            new(AptitudeType.Leadership),
            new(AptitudeType.WeaponSkill),
            new(AptitudeType.Defence),
            new(AptitudeType.Perception)
        ];

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return
            [
                new TalentBaseData("Polyglot"),
                new TalentBaseData("Total Recall")
            ];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData("Confessor");
        }
    }
}
