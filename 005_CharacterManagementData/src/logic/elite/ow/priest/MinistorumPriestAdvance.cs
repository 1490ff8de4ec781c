/*
 * Defines the Ministorum Priest elite advance, a visible DeactivableAdvance whose description is
 * built from the character's own advance history. GetDescription reads the character's elite
 * advances and keeps those whose type is in PriestSpecialities, sorted with the highest threshold
 * first. It labels the top one as current only if no other advance sits at a higher threshold, and
 * it lists the rest as previous along with their XP. It ends with the fixed text from
 * GetRequirementsText.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
using System.Linq;
using System.Text;
#pragma warning disable SMD011

namespace CharacterManagementData.logic.elite.ow.priest
{
    public class MinistorumPriestAdvance : DeactivableAdvance
    {
        public MinistorumPriestAdvance(IRequirementsDataSource requirementsDataSource) : base(EliteAdvanceType.MinistorumPriestAdvance, requirementsDataSource)
        {
        }

        /// <summary>
        /// These four speciality types filter the character's advances, and each one matches a
        /// hidden advance class in this namespace.
        /// </summary>
        public static IEnumerable<EliteAdvanceType> PriestSpecialities { get; } =
        [
            EliteAdvanceType.IncinerantPriestAdvance,
            EliteAdvanceType.PrelateAdvance,
            EliteAdvanceType.PraecentorAdvance,
            EliteAdvanceType.RectorEruditeAdvance
        ];

        private static readonly List<AptitudeBaseData> Aptitudes =
        [
            new(AptitudeType.Charisma),
            new(AptitudeType.Social),
            new(AptitudeType.Fieldcraft),
            new(AptitudeType.Awareness),
            new(AptitudeType.Perception)
        ];

        protected override List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific => Aptitudes;

        protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        {
            // The cast throws InvalidCastException if the character does not implement this
            // interface. Ties on Threshold keep their original order, because OrderByDescending is
            // stable.
            var priestCallings = ((ICharacterWithReadableEliteAdvanceData<IEliteAdvanceData>)requirementsDataSource.Character).EliteAdvances
                .Where(advance => PriestSpecialities.Contains(advance.Type))
                .OrderByDescending(advance => advance.Threshold)
                .ToList();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(
                $"When you reach {XpThreshold} 2,500 Experience Points, and each time you earn a full\n" +
                $"{XpThreshold} xp thereafter, you are faced with a choice about how you wish to progress -\n" +
                $"you can change your Speciality to another Priest Speciality (including Advanced\n" +
                $"Specialities) or dedicate yourself to your current Speciality.\n" +
                $"Additionally, a Ministorum Priest character gains access to a special set of Comrade Advances.\n");
            if (priestCallings.Count != 0)
            {
                var addedAdvances = 0;
                // Indexing [0] cannot fail here, because a non-empty priestCallings means the full
                // list is non-empty too. Example: with Prelate at threshold 2, Praecentor at 1 and
                // nothing higher, the text gives Current Prelate and Previous Praecentor. A
                // non-priest advance at threshold 3 would leave addedAdvances at 0, so both would
                // be listed as previous.
                if (((ICharacterWithReadableEliteAdvanceData<IEliteAdvanceData>)requirementsDataSource.Character).EliteAdvances
                        .OrderByDescending(advance => advance.Threshold)
                        .ToList()[0].Threshold == priestCallings[0].Threshold)
                {
                    stringBuilder.Append($"Current Priest Speciality: {priestCallings[0].Name}\n");
                    addedAdvances++;
                }

                if (priestCallings.Count > addedAdvances)
                {
                    stringBuilder.Append($"Previous Priest Specialities:\n");
                    for (var i = addedAdvances; i < priestCallings.Count; i++)
                    {
                        // Threshold is multiplied by XpThreshold to print the XP at which that
                        // speciality was taken.
                        stringBuilder.Append($"- {priestCallings[i].Name} " +
                                             $"(on {priestCallings[i].Threshold * XpThreshold} XP)\n");
                    }
                }
            }

            stringBuilder.Append("\nRequirements:\n" + GetRequirementsText(requirementsDataSource));
            return stringBuilder.ToString();
        }

        public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        {
            // This method ignores its argument and returns the same sentence every time.
            return $"Reached new {XpThreshold} XP milestone as Priest";
        }
    }
}
