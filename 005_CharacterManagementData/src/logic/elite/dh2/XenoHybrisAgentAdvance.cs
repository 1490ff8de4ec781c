/*
 * Defines the Xeno Hybris Agent elite advance, which costs 500 XP. ApplySpecificChoiceChanges
 * writes the advance's fixed gains into a choice results set. CheckRequirementsWithoutXp tests
 * characteristic and skill prerequisites through a requirements checker. GetDescription embeds the
 * requirements string, which is a fixed literal written apart from the checker's values.
 */
using CharacterManagementData.data;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class XenoHybrisAgentAdvance : SelfSavedEliteAdvance
{
    public XenoHybrisAgentAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.XenoHybrisAgent, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set is replaced by a new one, so callers can pass null and still receive the
        // gains; a set that is passed in is changed in place and returned.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // These assignments replace any aptitude, skill and speciality lists already in the set,
        // while the Intelligence modifier below is appended to the existing list.
        resultsSet.MandatoryAptitudesData = new[] { new AptitudeBaseData(AptitudeType.Knowledge) };
        resultsSet.MandatorySkillsData =
        [
            EliteAdvance.CreateSkillData(SkillType.ForbiddenLore, "Inquisition"),
            EliteAdvance.CreateSkillData(SkillType.ScholasticLore, "Cryptology"),
            EliteAdvance.CreateSkillData(SkillType.Linguistics, "Xeno Hybris"),
        ];
        // Forbidden Lore with a null speciality goes into the speciality list, kept apart from the
        // mandatory skills that carry named specialities.
        resultsSet.SpecialitySkillsData = [EliteAdvance.CreateSkillData(SkillType.ForbiddenLore, null)];
        resultsSet.MandatoryCharacteristicsModifiers.Add(
            new CharacteristicModifierData(CharacteristicType.Intelligence, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // The initializer fills the checker's existing CharacteristicRequirements dictionary
        // through its indexer, so each entry sets a minimum and a repeated key would overwrite the
        // earlier one.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.BallisticSkill] = 45,
                [CharacteristicType.Perception] = 40,
                [CharacteristicType.Fellowship] = 40,
            }
        };
        // Rank 2 is what the requirements text shows as "+10".
        checker.AddSimpleSkillRequirement(SkillType.Deceive, 2);
        checker.AddSimpleSkillRequirement(SkillType.Inquiry, 2);

        // XP is not tested here; the 500 cost goes to the base constructor.
        return checker.Check();
    }

    protected override string GetDescription(
        IRequirementsDataSource requirementsDataSource) => $@"Instant Changes:
- Gains the Forbidden Lore (Chosen Xenos), Forbidden Lore (Inquisition), Scholastic Lore (Cryptology) and Linguistics (Xeno Hybris) skills,
the Defence Aptitude and +5 to Intelligence.
Additionally, a Xeno Hybris Agent character gains access to a special set of talents.

Requirements:
{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "500 XP, Ballistic Skill 45, Perception 40, Fellowship 40, Deceive +10, Inquiry +10";
}
