/*
 * Defines a 500 XP elite advance through SelfSavedEliteAdvance, which receives the advance type
 * and cost from the primary constructor. ApplySpecificChoiceChanges writes its fixed gains into a
 * choice results set: one aptitude, one skill, two talents and a Willpower bonus.
 * CheckRequirementsWithoutXp tests characteristics, skills, talents and career with an
 * EliteAdvanceRequirementsChecker. GetDescription joins a fixed text of the gains with
 * GetRequirementsText.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.elite.rt2;

public sealed class CaptainOfNikataPrimeAdvance(IRequirementsDataSource requirementsDataSource)
    : SelfSavedEliteAdvance(EliteAdvanceType.CaptainOfNikataPrime, 500, requirementsDataSource)
{
    public sealed override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set is replaced by a new one, so a caller may start from nothing or pass in a set
        // that an earlier step has already filled.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // The aptitude list is assigned, replacing any aptitudes already in the set, while the
        // skills, talents and modifiers below are appended to their existing lists.
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Fieldcraft)];
        resultsSet.MandatorySkillsData.Add(CreateSkillData(SkillType.ForbiddenLore, "Administratum"));
        // Peer is added twice with different specialisations, Imperial Navy and Administratum, as
        // two separate talent entries.
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Peer", "Imperial Navy"));
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Peer", "Administratum"));
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Willpower, 5));
        return resultsSet;
    }

    public sealed override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource);
        // Thresholds are keyed by characteristic type, so setting the same type a second time
        // would overwrite the earlier value rather than add another requirement.
        checker.CharacteristicRequirements[CharacteristicType.Fellowship] = 55;
        checker.CharacteristicRequirements[CharacteristicType.Agility] = 50;
        checker.CharacteristicRequirements[CharacteristicType.Intelligence] = 45;
        // The second argument is a skill rank; the requirements text shows rank 2 as +10 and rank
        // 1 as the bare skill, as for Navigate (Stellar).
        checker.AddSimpleSkillRequirement(SkillType.Command, 2);
        checker.AddSimpleSkillRequirement(SkillType.OperateVoidship, 2);
        checker.AddSimpleSkillRequirement(SkillType.NavigateStellar, 1);
        checker.AddTalentsRequirement("Air of Authority");
        checker.AddTalentsRequirement("Radiant Presence");
        // The career stage must hold the Rogue Trader step.
        checker.CreationStepRequirements[CreationStage.CareerTypesAndCareers] = "Rogue Trader";
        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        => "Instant Changes:\r\n"
         + "- Gains Peer (Imperial Navy) and Peer (Administratum) talents, the Forbidden Lore (Administratum) skill, the Fieldcraft Aptitude and +5 to Willpower.\r\n"
         + "Additionally, the Captain of Nikata Prime gains access to a special set of talents.\r\n"
         + "\r\n"
         + "Requirements:\r\n"
         + GetRequirementsText(requirementsDataSource);

    /// <summary>
    /// The clause about being the rightful commander of Nikata Prime appears only in this text, and
    /// no check in CheckRequirementsWithoutXp covers it.
    /// </summary>
    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "500 XP, Fellowship 55, Agility 50, Intelligence 45, Command +10, Operate (Voidship) +10, Navigate (Stellar), Air of Authority, Radiant Presence, Rogue Trader career, being the rightful commander of Nikata Prime";
}
