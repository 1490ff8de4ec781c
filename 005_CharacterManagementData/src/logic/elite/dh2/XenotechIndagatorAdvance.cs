/*
 * Defines the Xenotech Inquisitorial Indagator elite advance at 500, the same figure its
 * requirements text gives as XP. The results set gets the Tech aptitude, Forbidden Lore (Xenos)
 * and (Archeotech) and +5 Intelligence; the requirements are Intelligence 45 and a Tech-Use skill
 * requirement, and GetDescription embeds GetRequirementsText.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class XenotechIndagatorAdvance : SelfSavedEliteAdvance
{
    public XenotechIndagatorAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.XenotechInquisitiorialIndagator, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set is replaced by a new one before it is filled.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Tech)];
        // Both specialities are fixed here; unlike the Loremaster advance, no speciality skill is
        // left to choose, and SpecialitySkillsData is not touched.
        resultsSet.MandatorySkillsData =
        [
            EliteAdvance.CreateSkillData(SkillType.ForbiddenLore, "Xenos"),
            EliteAdvance.CreateSkillData(SkillType.ForbiddenLore, "Archeotech"),
        ];
        // Appended rather than assigned, so modifiers already in the set are kept.
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Intelligence, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Intelligence] = 45,
            }
        };
        checker.AddSimpleSkillRequirement(SkillType.TechUse, 2);

        return checker.Check();
    }

    protected override string GetDescription(
        IRequirementsDataSource requirementsDataSource) => $@"Instant Changes:
- Gains the Forbidden Lore (Xenos) and Forbidden Lore (Archeotech) skills, the Tech Aptitude and +5 to Intelligence.
Additionally, a Xenotech Inquisitorial Indagator character gains access to a special set of talents.

Requirements:
{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "500 XP, Intelligence 45, Tech-Use +10";
}
