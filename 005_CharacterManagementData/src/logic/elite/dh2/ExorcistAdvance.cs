/*
 * Defines the Exorcist elite advance, which grants the Intelligence aptitude, two Forbidden lore
 * skills, the Intellectualization talent and +5 Intelligence. It requires Willpower 45 plus talent
 * checks, all run through one EliteAdvanceRequirementsChecker. The description reuses
 * GetRequirementsText, so the requirements wording is composed in one place.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class ExorcistAdvance : SelfSavedEliteAdvance
{
    public ExorcistAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.Exorcist, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet resultsSet = null)
    {
        // With a passed-in set, the aptitude, skill and talent lists are overwritten, but the
        // Intelligence modifier is added alongside any modifiers already there.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Intelligence)];
        resultsSet.MandatorySkillsData = [
            CreateSkillData(SkillType.Forbidden, "Daemonology"), 
            CreateSkillData(SkillType.Forbidden, "Warp")
        ];
        resultsSet.MandatoryTalentsData = [new TalentBaseData("Intellectualization")];

        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(
            CharacteristicType.Intelligence, 5));
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // The nested initializer writes into the checker's existing CharacteristicRequirements
        // dictionary rather than assigning a new one.
        var requirementsChecker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Willpower] = 45
            }
        };

        // These two names go in one call, separate from the Aura of Faith call; the requirements
        // text lists them as alternatives.
        requirementsChecker.AddTalentsRequirement("Fearless", "Adamantium Faith");
        requirementsChecker.AddTalentsRequirement("Aura of Faith");
        
        // XP is not examined here; the 500 handed to the base constructor is the figure the
        // requirements text shows as the XP cost.
        return requirementsChecker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return "Instant Changes:\r\n" +
               "- Gains the Intellectualization talent, Forbidden Lore (Daemonology) and Forbidden Lore (Warp) skills,\r\n" +
               "the Intelligence Aptitude and +5 to Intelligence.\r\n" +
               "Additionally, an Exorcist character gains access to a special set of talents.\r\n" +
               "\r\n" +
               "Requirements:\r\n" +
               GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, 45 Willpower, Fearless or Adamantium Faith, Aura of Faith";
    }
}
