/*
 * Untouchable elite advance for 300 XP. It is available only to characters without the Psyker
 * advance and grants the Resistance (Psychic Powers) talent as a mandatory talent. It describes
 * its effects in a fixed text that ends with its requirement line.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.mutation;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using System.Linq;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite
{
    /// <summary>
    /// The primary-constructor parameter is only forwarded to the base; the methods use the data
    /// source passed to each call.
    /// </summary>
    public sealed class UntouchableAdvance(IRequirementsDataSource requirementsDataSource) : SelfSavedEliteAdvance(EliteAdvanceType.Untouchable, 300, requirementsDataSource)
    {
        public override EliteAdvanceChoiceResultsSet? ApplySpecificChoiceChanges(
            IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
        {
            // The base passes null when it decides no new advance data is needed, so a set is
            // created here to carry the talent anyway.
            resultsSet ??= new();

            // Replaces any talents already in the set with the single mandatory one.
            resultsSet.MandatoryTalentsData = [new TalentBaseData("Resistance", "Psychic Powers")];

            return resultsSet;
        }

        public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
        {
            // Only the absence of a Psyker advance is checked; the psyker side rejects Untouchable
            // in turn, so each check blocks the other advance.
            return requirementsDataSource.Character.GetAdvanceByType(EliteAdvanceType.Psyker) == null;
        }

        protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        {
            // Lines are joined with CRLF and the requirements text comes last, so changing
            // GetRequirementsText also changes this description.
            return "Instant Changes:\r\n" +
                   "- Can no longer gain the Psyker trait for any reason.\r\n" +
                   "- Gains the Resistance (Psychic Powers) talent.\r\n" +
                   "- Fellowship characteristic always counts as one-half (rounding up) its value for tests or other game usage.\r\n" +
                   "When interacting with anyone who has a psy rating or the Psyniscience skill, the Fellowship characteristic counts as 1.\r\n" +
                   "- Can never gain nor benefit from the positive effects of Psychic Powers or any other related unnatural talents,\r\n" +
                   "traits, or abilities that call on the Warp for power.\r\n" +
                   "- Automatically ignores any effects resulting from Psychic Phenomena, and gains a +30 bonus on\r\n" +
                   "any tests to resist effects from a Perils of the Warp result.\r\n" +
                   "Additionally, An Untouchable character gains access to a special set of talents.\r\n" +
                   "\r\n" +
                   "Requirements:\r\n" + GetRequirementsText(requirementsDataSource);
        }

        public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        {
            return "300 XP, without Psyker elite advance";
        }
    }
}
