/*
 * Defines the Daemon Hunter elite advance with a cost of 500, matching the requirements text.
 * ApplySpecificChoiceChanges fills a choice results set with the fixed aptitude, two skills,
 * talent and Willpower bonus. CheckRequirementsWithoutXp tests characteristic and skill thresholds
 * through EliteAdvanceRequirementsChecker.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class DaemonHunterAdvance : SelfSavedEliteAdvance
{
    public DaemonHunterAdvance(IRequirementsDataSource requirementsDataSource) : base(
        EliteAdvanceType.DaemonHunter, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        // A null set is replaced by a fresh one, so callers may pass null and still get a filled
        // set back.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // The aptitude, skill and talent collections are replaced outright, discarding anything
        // already in them, while the Willpower modifier below is appended to the set's existing
        // list.
        resultsSet.MandatoryAptitudesData = new[]
        {
            new AptitudeBaseData(AptitudeType.Willpower)
        };
        
        resultsSet.MandatorySkillsData = new List<SkillBaseData>
        {
            CreateSkillData(SkillType.ForbiddenLore, "Daemonology"),
            CreateSkillData(SkillType.Interrogation, null)
        };

        resultsSet.MandatoryTalentsData = new List<TalentBaseData>
        {
            new TalentBaseData("Daemonhunter", null, false, false)
        };

        resultsSet.MandatoryCharacteristicsModifiers
            .Add(new CharacteristicModifierData(CharacteristicType.Willpower, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // The nested initializer has no new, so these three thresholds are added to the checker's
        // existing CharacteristicRequirements dictionary rather than replacing it.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.BallisticSkill] = 50,
                [CharacteristicType.Perception] = 40,
                [CharacteristicType.Agility] = 40
            }
        };

        checker.AddSimpleSkillRequirement(SkillType.Awareness, 2);
        checker.AddSimpleSkillRequirement(SkillType.Stealth, 2);

        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource) =>
        $"Instant Changes:\r\n- Gains the Daemonhunter talent, Forbidden Lore (Daemonology) and Interrogation skills,\r\nthe Willpower Aptitude and +5 to Willpower.\r\nAdditionally, a Daemon-Hunter character gains access to a special set of talents.\r\n\r\nRequirements:\r\n{GetRequirementsText(requirementsDataSource)}";

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource) =>
        "500 XP, 40 Perception, 40 Agility, 50 Ballistic skill, Awareness +10, Stealth +10";
}
