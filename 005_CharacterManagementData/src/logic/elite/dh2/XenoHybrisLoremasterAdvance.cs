/*
 * Defines the Xeno Hybris Loremaster elite advance, with the 500 passed to the base matching the
 * XP in its requirements text. ApplySpecificChoiceChanges fills a results set with the granted
 * aptitude, skills, speciality skill and Intelligence bonus, CheckRequirementsWithoutXp tests
 * characteristics and a Logic skill requirement, and GetDescription embeds GetRequirementsText.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class XenoHybrisLoremasterAdvance : SelfSavedEliteAdvance
{
    public XenoHybrisLoremasterAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.XenoHybrisLoremaster, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set is replaced by a new one, so callers may pass null and still get a filled set
        // back.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // These assignments replace whatever lists the set held, while the Intelligence modifier
        // below is appended to the existing list.
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Knowledge)];
        resultsSet.MandatorySkillsData =
        [
            EliteAdvance.CreateSkillData(SkillType.ForbiddenLore, "Xenos"),
            EliteAdvance.CreateSkillData(SkillType.Linguistics, "Xeno Hybris"),
        ];
        // Forbidden Lore with a null speciality goes into SpecialitySkillsData; the description
        // calls it Forbidden Lore (Chosen Xenos).
        resultsSet.SpecialitySkillsData = [EliteAdvance.CreateSkillData(SkillType.ForbiddenLore, null)];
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
                [CharacteristicType.Willpower] = 40,
            }
        };
        checker.AddSimpleSkillRequirement(SkillType.LOGIC, 2);

        return checker.Check();
    }

    protected override string GetDescription(
        IRequirementsDataSource requirementsDataSource) => $@"Instant Changes:
- Gains the Forbidden Lore (Xenos), Forbidden Lore (Chosen Xenos) and Linguistics (Xeno Hybris) skills,
the Knowledge Aptitude and +5 to Intelligence.
Additionally, a Xeno Hybris Loremaster character gains access to a special set of talents.

Requirements:
{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "500 XP, Intelligence 45, Willpower 40, Logic +10";
}
