/*
 * Represents the Ogryn speciality advance, typed as BeloathedOgryn, and builds a description of
 * the character's Ogryn speciality history. Whether it starts active is fixed per instance by a
 * constructor argument. GetDescription filters the character's elite advances to OgrynSpecialities
 * and drops BeloathedOgryn entries for characters that also hold a Guardsman advance. It then
 * labels the newest entry as current when no other elite advance is newer and lists the rest with
 * their XP.
 */
using System.Text;
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.ow.ogryn
{
    public class OgrynAdvance : DeactivableAdvance
    {
        /// <summary>
        /// The flag is stored in a getter-only override, so it cannot change after construction.
        /// </summary>
        public OgrynAdvance(IRequirementsDataSource requirementsDataSource, bool activeAtStart) : base(
            EliteAdvanceType.BeloathedOgryn, requirementsDataSource)
        {
            ActiveAtStart = activeAtStart;
        }

        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new AptitudeBaseData(AptitudeType.Defence),
            new AptitudeBaseData(AptitudeType.Strength),
            new AptitudeBaseData(AptitudeType.Technical),
            new AptitudeBaseData(AptitudeType.Sociability),
            new AptitudeBaseData(AptitudeType.Tactical),
            new AptitudeBaseData(AptitudeType.Willpower)
        ];

        /// <summary>
        /// All Ogryn speciality types, including the BeloathedOgryn type this class itself uses;
        /// GetDescription filters the history with this set.
        /// </summary>
        public static IEnumerable<EliteAdvanceType> OgrynSpecialities { get; } =
        [
            EliteAdvanceType.BeloathedOgryn,
            EliteAdvanceType.VoxChanterOgryn,
            EliteAdvanceType.FacelessOgryn,
            EliteAdvanceType.WolfRiderOgryn,
            EliteAdvanceType.IronPatienceOgryn,
            EliteAdvanceType.MaulOgryn,
            EliteAdvanceType.HunterOgryn,
            EliteAdvanceType.MachinistOgryn
        ];

        public override bool ActiveAtStart { get; }

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        {
            // Sorted by Threshold, highest first, so index 0 is the newest Ogryn speciality.
            var advances = requirementsDataSource.Character.EliteAdvances
                .Where(advance => OgrynSpecialities.Contains(advance.Type))
                .OrderByDescending(advance => advance.Threshold)
                .ToList();

            // When the character also has a Guardsman advance, BeloathedOgryn entries are left out
            // of the listing. The emptiness check below runs after this, so if only BeloathedOgryn
            // remained, no current or previous line is written.
            if (requirementsDataSource.Character.EliteAdvances.Any(advance =>
                    EliteAdvanceType.Guardsman == advance.Type))
            {
                advances = advances.Where(advance => !(EliteAdvanceType.BeloathedOgryn == advance.Type)).ToList();
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(
                $"When you reach {XpThreshold} Experience Points, and each time you earn a full\n" +
                $"{XpThreshold} xp thereafter, you are faced with a choice about how you wish to progress -\n" +
                "you can change your Speciality to another Ogryn Speciality (including Advanced\nSpecialities) or dedicate yourself to your current Speciality.\nAdditionally, a character with Ogryn Speciality gains access to a special set of Comrade Advances.\n"
            );

            if (advances.Count != 0)
            {
                int startIndex = 0;

                // The comparison is against all elite advances, not only Ogryn ones. If a newer
                // non-Ogryn advance exists, every Ogryn entry, including index 0, goes under
                // Previous.
                if (advances.ToList()[0].Threshold ==
                    requirementsDataSource.Character.EliteAdvances.OrderByDescending(advance => advance.Threshold)
                        .ToList()[0].Threshold)
                {
                    sb.Append($"Current Ogryn Speciality: {advances[0].Name}\n");
                    startIndex++;
                }

                if (advances.Count > startIndex)
                {
                    sb.Append("Previous Ogryn Specialities:\n");
                    for (var index = startIndex; index < advances.Count; index++)
                    {
                        // XP is Threshold times XpThreshold, so a Threshold of 3 with an
                        // XpThreshold of 1000 would print "(on 3000 XP)".
                        sb.Append(
                            $"- {advances[index].Name} " +
                            $"(on {advances[index].Threshold * XpThreshold} XP)\n"
                        );
                    }
                }
            }

            sb.Append("\nRequirements:\n" + GetRequirementsText(requirementsDataSource));

            return sb.ToString();
        }

        /// <summary>
        /// Fixed text; the requirements source is ignored.
        /// </summary>
        public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
            "This Advance is only gained by Ogryn characters during character creation";
    }
}
