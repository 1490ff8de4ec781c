/*
 * Defines the elite advance registered as EliteAdvanceType.BoneEadAdvance on the
 * DeactivableHiddenAdvance base. It gives the base a fixed set of six aptitudes and two talent
 * offers, a pair from GetMultipleTalentsOption and a lone talent from GetSingleTalentOption.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
#pragma warning disable CS0162
#pragma warning disable S125

namespace CharacterManagementData.logic.elite.ow.ogryn
{
    internal class BoneEadAdvance : DeactivableHiddenAdvance
    {
        public BoneEadAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.BoneEadAdvance, requirementsDataSource)
        {
        }

        /// <summary>
        /// This static list is shared by every instance, and the property below returns this same
        /// object without copying it, so callers must not change it.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new(AptitudeType.Intelligence),
            new(AptitudeType.Wisdom),
            new(AptitudeType.Fieldcraft),
            new(AptitudeType.WeaponSkill),
            new(AptitudeType.Weapon),
            new(AptitudeType.Defence)
        ];

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            return
            [
                new TalentBaseData("Ambidextrous"),
                new TalentBaseData("Resistance", "Fear")
            ];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData("Loyal Demeanour");
        }
    }
}
