/*
 * Builds the Ratling elite advance and the text that describes it. The text lists which Ratling
 * specialities the character holds. GetDescription reads the character's elite advances from the
 * requirements source and keeps those whose type is in RatlingSpecialities. It sorts them by
 * threshold, newest first, and writes a fixed explanation around XpThreshold. Then it adds the
 * current speciality and previous specialities, and ends with the text from GetRequirementsText.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using System.Collections.Generic;
using System;
using System.Text;
using System.Linq;

namespace CharacterManagementData.logic.elite.ow.ratling
{
    public class RatlingAdvance : DeactivableAdvance
    {
        /// <summary>
        /// Holds exactly three speciality types. GetDescription uses this set to pick the Ratling
        /// speciality advances out of all elite advances.
        /// </summary>
        public static IEnumerable<EliteAdvanceType> RatlingSpecialities { get; } = [
            EliteAdvanceType.Fixer,
            EliteAdvanceType.Longshooter,
            EliteAdvanceType.Trailblazer
        ];
        private static readonly List<AptitudeBaseData> Aptitudes = [
            new(AptitudeType.INTELLIGENCE),
            new(AptitudeType.STRENGTH),
            new(AptitudeType.OFFENCE),
            new(AptitudeType.DEFENCE),
            new(AptitudeType.SOCIAL),
            new(AptitudeType.PERCEPTION),
            new(AptitudeType.GENERAL)
        ];
        /// <summary>
        /// The constructor sets activeAtStart, so the same Ratling advance can start active for one
        /// character and inactive for another.
        /// </summary>
        public RatlingAdvance(IRequirementsDataSource requirementsDataSource, bool activeAtStart) : base(EliteAdvanceType.Ratling, requirementsDataSource)
        {
            ActiveAtStart = activeAtStart;
        }
        public override bool ActiveAtStart { get; }
        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;
        protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        {
            // A nullable threshold has no value when it is null. Such entries are kept here and
            // sort last, because OrderByDescending treats null as the lowest value.
            var obtainedSpecialities = requirementsDataSource.Character.EliteAdvances
                .Where(advance => RatlingSpecialities.Contains(advance.Type))
                .OrderByDescending(advance => advance.Threshold).ToList();
            if (requirementsDataSource.Character.EliteAdvances.Any(advance => EliteAdvanceType.PointBlank == advance.Type))
            {
                obtainedSpecialities = obtainedSpecialities.Where(advance => EliteAdvanceType.Ratling != advance.Type).ToList();
            }
            StringBuilder sb = new StringBuilder();
            sb.Append($"""
                When you reach {XpThreshold} Experience Points, and each time you earn a full
                {XpThreshold} xp thereafter, you are faced with a choice about how you wish to progress -
                you can change your Speciality to another Ratling Speciality (including Advanced
                Specialities) or dedicate yourself to your current Speciality.
                Additionally, a Ratling character gains access to a special set of Comrade Advances.

                """);
            // With no speciality advances, only the general text and the requirements are written.
            if (obtainedSpecialities.Count != 0)
            {
                var age = 0;
                // Takes the highest threshold among all elite advances, not only the specialities.
                // This list cannot be empty here, because it contains at least the specialities
                // found above.
                var auxiliaryXp = requirementsDataSource.Character.EliteAdvances.OrderByDescending(advance => advance.Threshold).ToList()[0].Threshold;
                // The newest speciality counts as current only if no other elite advance was
                // gained at a later threshold. Example: specialities at 2 and 1 with a highest
                // overall threshold of 2 give a current entry and one previous entry. A highest
                // threshold of 3 lists both as previous.
                if (auxiliaryXp == obtainedSpecialities[0].Threshold)
                {
                    sb.Append($"Current Ratling Speciality: {obtainedSpecialities[0].Name}\n");
                    age++;
                }
                if (obtainedSpecialities.Count > age)
                {
                    sb.Append("Previous Ratling Specialities:\n");
                    // The loop starts at age, which is 1 when the first entry was already printed
                    // as current. For each entry it turns the stored threshold into XP. For
                    // example, threshold 2 with an XpThreshold of 2500 prints 5000 XP.
                    for (var i = age; i < obtainedSpecialities.Count; i++)
                    {
                        sb.Append($"- {obtainedSpecialities[i].Name} (on {obtainedSpecialities[i].Threshold * XpThreshold} XP)\n");
                    }
                }
            }
            sb.Append("\nRequirements:\n" + GetRequirementsText(requirementsDataSource));
            return sb.ToString();
        }
        /// <summary>
        /// Returns fixed text that does not depend on the requirements source.
        /// </summary>
        public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        {
            return "This Advance is only gained by Ratling characters during character creation";
        }
    }
}
