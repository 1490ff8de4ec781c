/*
 * Defines the Praecentor elite advance on the DeactivableHiddenAdvance base. It supplies five
 * forced aptitudes, one aptitude choice group and two talent offers.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
#pragma warning disable CS0162
#pragma warning disable S125

namespace CharacterManagementData.logic.elite.ow.priest
{
    internal class PraecentorAdvance : DeactivableHiddenAdvance
    {
        public PraecentorAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.PraecentorAdvance, requirementsDataSource)
        {
        }

        /// <summary>
        /// This static list is returned as the same object by ForcedAptitudesAdvanceSpecific, so it
        /// must not be modified.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new(AptitudeType.Social),
            new(AptitudeType.Wisdom),
            new(AptitudeType.Fieldcraft),
            new(AptitudeType.Weapon),
            new(AptitudeType.Defence)
        ];

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        /// <summary>
        /// Unlike the forced list, this one is rebuilt on every read. It holds one inner array
        /// pairing Awareness with Perception, and this is the only advance here that overrides
        /// ChoiceAptitudes.
        /// </summary>
        protected override List<AptitudeBaseData[]> ChoiceAptitudes =>
        [
            new[]
            {
                new AptitudeBaseData(AptitudeType.Awareness),
                new AptitudeBaseData(AptitudeType.Perception)
            }
        ];

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return
            [
                new TalentBaseData("Berserk Charge"),
                new TalentBaseData("Double Team")
            ];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData("Aspire To Vengeance");
        }
    }
}
