/*
 * Defines the Bulwark elite advance on the DeactivableHiddenAdvance base. It supplies six forced
 * aptitudes and two talent offers through the protected overrides that the base reads.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
#pragma warning disable CS0162
#pragma warning disable S125

namespace CharacterManagementData.logic.elite.ow.ogryn
{
    internal class BulwarkAdvance : DeactivableHiddenAdvance
    {
        public BulwarkAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.BulwarkAdvance, requirementsDataSource)
        {
        }

        /// <summary>
        /// One list object is shared by all instances and returned as is by
        /// ForcedAptitudesAdvanceSpecific, so it must stay unmodified.
        /// </summary>
        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new(AptitudeType.Strength),
            new(AptitudeType.Fieldcraft),
            new(AptitudeType.WeaponSkill),
            new(AptitudeType.Weapon),
            new(AptitudeType.Defence),
            new(AptitudeType.Perception)
        ];

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override TalentBaseData[] GetMultipleTalentsOption()
        {
            // Unlike Frenzy, Sound Constitution is built with an explicit null second argument and
            // true as a third argument.
            return
            [
                new TalentBaseData("Frenzy"),
                new TalentBaseData("Sound Constitution", null, true)
            ];
        }

        protected override TalentBaseData GetSingleTalentOption()
        {
            return new TalentBaseData("Vengeful Protector");
        }
    }
}
