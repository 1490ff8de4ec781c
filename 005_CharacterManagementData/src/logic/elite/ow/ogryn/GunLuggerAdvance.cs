/*
 * Defines the Gun Lugger elite advance on the DeactivableHiddenAdvance base. It gives the advance
 * six forced aptitudes, a two-talent offer, and Ripper Charge as the single talent.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
#pragma warning disable CS0162
#pragma warning disable S125

namespace CharacterManagementData.logic.elite.ow.ogryn
{
    internal class GunLuggerAdvance : DeactivableHiddenAdvance
    {
        public GunLuggerAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.GunLuggerAdvance, requirementsDataSource)
        {
        }

        /// <summary>
        /// ForcedAptitudesAdvanceSpecific returns this exact static object to every instance, so
        /// editing the list changes all of them.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new(AptitudeType.Intelligence),
            new(AptitudeType.Fieldcraft),
            new(AptitudeType.Ballistic),
            new(AptitudeType.Toughness),
            new(AptitudeType.WeaponSkill),
            new(AptitudeType.Defence)
        ];

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            // Both entries share the name Weapon Training and differ only in the second argument,
            // Bolt versus Las.
            return
            [
                new TalentBaseData("Weapon Training", "Bolt"),
                new TalentBaseData("Weapon Training", "Las")
            ];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData("Ripper Charge");
        }
    }
}
