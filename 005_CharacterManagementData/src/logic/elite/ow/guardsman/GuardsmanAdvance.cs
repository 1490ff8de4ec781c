/*
 * Represents the base Guardsman speciality and builds the text that shows a character's Guardsman
 * speciality history. GetDescription filters the character's elite advances to those listed in
 * GuardsmanSpecialities and sorts them by Threshold. It then splits them into a current entry and
 * earlier ones and appends the requirements text. The choice hook passes results through
 * unchanged, and the requirement check returns false for any input.
 */
using System.Text;
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.ow.guardsman
{
    public sealed class GuardsmanAdvance : SelfSavedEliteAdvance
    {
        public GuardsmanAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.Guardsman, 0,
            requirementsDataSource)
        {
        }

        /// <summary>
        /// Every speciality type counted as Guardsman, including Guardsman itself. GetDescription
        /// uses this set to pick which of the character's elite advances appear in the history.
        /// </summary>
        public static IEnumerable<EliteAdvanceType> GuardsmanSpecialities { get; } =
        [
            EliteAdvanceType.Guardsman,
            EliteAdvanceType.Brawler,
            EliteAdvanceType.Breacher,
            EliteAdvanceType.Commander,
            EliteAdvanceType.FieldChirurgeon,
            EliteAdvanceType.HeavyGunner,
            EliteAdvanceType.MasterOfOrdnance,
            EliteAdvanceType.Medic,
            EliteAdvanceType.Militant,
            EliteAdvanceType.Missionary,
            EliteAdvanceType.Opportunist,
            EliteAdvanceType.Platoonman,
            EliteAdvanceType.Priest,
            EliteAdvanceType.Sapper,
            EliteAdvanceType.Scout,
            EliteAdvanceType.Specialist,
            EliteAdvanceType.TechPriest,
            EliteAdvanceType.TempestTrooper
        ];

        /// <summary>
        /// No Guardsman-specific adjustment is made: the results set is returned exactly as
        /// received.
        /// </summary>
        public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet) => resultsSet;
        /// <summary>
        /// Returns false for any source; together with GetRequirementsText, this advance is
        /// presented as gained only at character creation.
        /// </summary>
        public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource) => false;

        protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        {
            // Highest Threshold first, so index 0 is the newest Guardsman speciality the character
            // took.
            var advances = requirementsDataSource.Character.EliteAdvances
                .Where(advance => GuardsmanSpecialities.Contains(advance.Type))
                .OrderByDescending(advance => advance.Threshold)
                .ToList();

            StringBuilder sb = new StringBuilder();

            sb.Append(
                $"When you reach {XpThreshold} Experience Points, and each time you earn a full\n" +
                $"{XpThreshold} xp thereafter, you are faced with a choice about how you wish to progress -\n" +
                "you can change your Speciality to another Guardsman Speciality (including Advanced\nSpecialities) or dedicate yourself to your current Speciality.\n"
            );

            if (advances.Count != 0)
            {
                int startIndex = 0;

                // The newest Guardsman entry counts as current only if no other elite advance has
                // a higher Threshold; a tie still counts. Sorting all advances cannot come up
                // empty here, because this branch runs only when the filtered list has an entry.
                if (advances.ToList()[0].Threshold ==
                    requirementsDataSource.Character.EliteAdvances.OrderByDescending(advance => advance.Threshold)
                        .ToList()[0].Threshold)
                {
                    sb.Append($"Current Guardsman Speciality: {advances[0].Name}\n");
                    startIndex++;
                }

                if (advances.Count > startIndex)
                {
                    sb.Append("Previous Guardsman Specialities:\n");
                    // Each earlier speciality shows the XP at which it was taken, Threshold times
                    // XpThreshold. With a Threshold of 2 and an XpThreshold of 1000, the line
                    // reads "(on 2000 XP)".
                    for (var index = startIndex; index < advances.Count; index++)
                    {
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
        /// Fixed text; the requirements source is not read.
        /// </summary>
        public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
            "This Advance is only gained by Guardsman characters during character creation";
    }
}
