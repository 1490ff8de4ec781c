/*
 * Defines the Inquisitor elite advance, costing 1000 and gated only by Influence 75. It grants the
 * Leadership aptitude, a Peer (Inquisition) talent built with a third argument of true, and a
 * Forbidden skill whose speciality is left null. As with the other advances, the description
 * appends GetRequirementsText.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

internal class InquisitorAdvance : SelfSavedEliteAdvance
{
    public InquisitorAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.Inquisitor, 1000, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet resultsSet = null)
    {
        // No characteristic modifier is touched, so a passed-in set keeps its existing modifiers
        // while its aptitude, talent and speciality lists are replaced.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Leadership)];
        resultsSet.MandatoryTalentsData = [new TalentBaseData("Peer", "Inquisition", true)];
        resultsSet.SpecialitySkillsData = [CreateSkillData(SkillType.Forbidden, null)];

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var requirementsChecker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Influence] = 75
            }
        };

        // With a single characteristic entry and no skill or talent entries, the result depends
        // only on the Influence 75 threshold.
        return requirementsChecker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return "Instant Changes:\r\n" +
               "- Gains the Peer (Inquisition) talent, the Forbidden Lore (Pick One) skill, and the Leadership Aptitude.\r\n" +
               "Additionally, an Inquisitor character gains access to a special set of talents.\r\n" +
               "\r\n" +
               "Requirements:\r\n" +
               GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "1000 XP, 75 Influence";
    }
}
