/*
 * Builds the Tech-Priest Enginseer elite advance and its description, which names the character's
 * current Tech-Priest speciality and earlier ones. GetDescription keeps only speciality advances
 * that have a threshold and sorts them newest first. It writes a fixed text around XpThreshold.
 * Then it adds a current entry, and previous entries with their XP. It may leave out a final entry
 * at threshold 0. The description ends with the milestone text from GetRequirementsText.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text;

namespace CharacterManagementData.logic.elite.ow.techpriest
{
    public class TechPriestEnginseerAdvance : DeactivableAdvance
    {
        /// <summary>
        /// Holds exactly three speciality types. GetDescription uses it to choose which elite
        /// advances count as Tech-Priest specialities, and also to spot other advances at threshold
        /// 0.
        /// </summary>
        public static IEnumerable<EliteAdvanceType> TechPriestSpecialities { get; } = [
            EliteAdvanceType.ArchitectusMagna,
            EliteAdvanceType.CrimsonExemplar,
            EliteAdvanceType.EnginseerPrime
        ];
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.STRENGTH),
            new(AptitudeType.PERCEPTION),
            new(AptitudeType.WILLPOWER),
            new(AptitudeType.LEADERSHIP),
            new(AptitudeType.AGILITY),
            new(AptitudeType.KNOWLEDGE),
            new(AptitudeType.FELLOWSHIP)
        ];
        /// <summary>
        /// activeAtStart comes from the caller and is stored in the get-only override of
        /// ActiveAtStart.
        /// </summary>
        public TechPriestEnginseerAdvance(IRequirementsDataSource requirementsDataSource, bool activeAtStart) : base(EliteAdvanceType.TechPriestEnginseer, requirementsDataSource)
        {
            ActiveAtStart = activeAtStart;
        }
        public override bool ActiveAtStart { get; }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;
        protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        {
            // Advances without a threshold value are dropped. This means every entry compared or
            // multiplied below has a number.
            var obtainedSpecialities = requirementsDataSource.Character.EliteAdvances
                .Where(advance => TechPriestSpecialities.Contains(advance.Type) && advance.Threshold.HasValue)
                .OrderByDescending(advance => advance.Threshold).ToList();
            StringBuilder sb = new StringBuilder();
            sb.Append($"""
                When you reach {XpThreshold} 2,500 Experience Points, and each time you earn a full
                {XpThreshold} xp thereafter, you are faced with a choice about how you wish to progress -
                you can change your Speciality to another Tech-Priest Speciality (including Advanced
                Specialities) or dedicate yourself to your current Speciality.
                Additionally, a Tech-Priest Enginseer character gains access to a special set of Comrade Advances.

                """);
            // When no speciality qualifies, only the general text and the requirements are
            // written.
            if(obtainedSpecialities.Count != 0)
            {
                var age = 0;
                // This list holds every elite advance, including this advance's own type, which is
                // not in TechPriestSpecialities. It is used for the highest threshold and for the
                // check on threshold-0 entries.
                var allAdvances = requirementsDataSource.Character.EliteAdvances.OrderByDescending(advance => advance.Threshold).ToList();
                var auxiliaryXp = allAdvances[0].Threshold;
                // The newest speciality is shown as current only when it is active and no other
                // elite advance has a higher threshold. In that case age becomes 1, and the list
                // of previous specialities starts after it.
                if (auxiliaryXp == obtainedSpecialities[0].Threshold && obtainedSpecialities[0].Active)
                {
                    sb.Append($"Current Tech-Priest Speciality: {obtainedSpecialities[0].Name}\n");
                    age++;
                }
                if (obtainedSpecialities.Count > age)
                {
                    sb.Append("Previous Tech-Priest Specialities:\n");
                    // Example: specialities at thresholds 2, 1 and 0, where 2 is the highest
                    // overall and active. This prints a current entry at 2, then previous entries
                    // at 1 and possibly 0.
                    for(var i = age; i < obtainedSpecialities.Count; i++)
                    {
                        // The loop stops before the last entry only when that entry is at
                        // threshold 0 and some non-speciality elite advance is also at threshold
                        // 0. Otherwise the last entry is printed like the others.
                        if (i == obtainedSpecialities.Count - 1 && obtainedSpecialities[i].Threshold == 0
                            && allAdvances.Any((a) => !TechPriestSpecialities.Contains(a.Type) && a.Threshold == 0))
                        {
                            break;
                        }
                        // The XP shown is the stored threshold multiplied by XpThreshold.
                        sb.Append($"- {obtainedSpecialities[i].Name} (on {obtainedSpecialities[i].Threshold * XpThreshold} XP)\n");
                    }
                }
            }
            sb.Append("\nRequirements:\n" + GetRequirementsText(requirementsDataSource));
            return sb.ToString();
        }
        public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        {
            // The text contains the XpThreshold value and does not depend on the requirements
            // source.
            return $"Reached new {XpThreshold} XP milestone as Tech-Priest";
        }
    }
}
