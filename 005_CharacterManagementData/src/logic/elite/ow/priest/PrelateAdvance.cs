/*
 * Defines the Prelate elite advance, a priest speciality listed in
 * MinistorumPriestAdvance.PriestSpecialities. It gives the DeactivableHiddenAdvance base seven
 * forced aptitudes and two talent offers.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
#pragma warning disable CS0162
#pragma warning disable S125

namespace CharacterManagementData.logic.elite.ow.priest
{
    internal class PrelateAdvance : DeactivableHiddenAdvance
    {
        public PrelateAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.PrelateAdvance, requirementsDataSource)
        {
        }

        /// <summary>
        /// One static list is shared by all instances and returned by reference from the property
        /// below, so keep it unmodified.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new(AptitudeType.Intelligence),
            new(AptitudeType.Ballistic),
            new(AptitudeType.Social),
            new(AptitudeType.Wisdom),
            new(AptitudeType.WeaponSkill),
            new(AptitudeType.Weapon),
            new(AptitudeType.Perception)
        ];

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            // Weapon Training carries the second argument Bolt, in the same form that
            // GunLuggerAdvance uses.
            return
            [
                new TalentBaseData("Combat Formation"),
                new TalentBaseData("Weapon Training", "Bolt")
            ];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData("Strength in the Creed");
        }
    }
}
