/*
 * Defines the Rising Rogue Trader elite advance. ApplySpecificChoiceChanges writes its fixed gains
 * into a choice-results set, CheckRequirementsWithoutXp decides eligibility, and GetDescription
 * wraps the requirements text in the player-facing description. Every requirement here goes
 * through the single shared checker, so the result of its Check is the whole answer.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class RisingRogueTraderAdvance : SelfSavedEliteAdvance
{
    public RisingRogueTraderAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.RisingRogueTrader, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set is replaced by a new one. The aptitude and skill lists overwrite anything
        // already there, while the Willpower +5 modifier is added alongside existing modifiers.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Leadership)];
        resultsSet.MandatorySkillsData = new List<SkillBaseData>
        {
            EliteAdvance.CreateSkillData(SkillType.ScholasticLore, "Imperial Warrants"),
            EliteAdvance.CreateSkillData(SkillType.OperateVoidship),
            EliteAdvance.CreateSkillData(SkillType.NavigateStellar)
        };
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Willpower, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // Requirements are filled into the checker's collections after construction rather than in
        // an object initializer; how each entry is tested is decided by the checker's Check.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource);
        
        checker.CharacteristicRequirements[CharacteristicType.Influence] = 60;
        checker.CharacteristicRequirements[CharacteristicType.Fellowship] = 50;
        checker.CharacteristicRequirements[CharacteristicType.Intelligence] = 40;

        checker.AddSimpleSkillRequirement(SkillType.Commerce);

        // Sets a count of 4 on the Peer talent group, matching the four factions named in the
        // requirements text.
        checker.TalentGroupRequirements["Peer"] = 4;

        // XP is not tested in this method.
        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $"""
        Instant Changes:
        - Gains the Operate (Voidship), Navigate (Stellar) and Scholastic Lore (Imperial Warrants) skills, the Leadership Aptitude and +5 to Willpower.
        - Gains Warrant of Trade Special Ability:
        The character becomes a Rogue Trader - an extraordinary individual with massive resources and influence. Due to this the character gains access to special
        Rogue Trader talents. Additionally, the character gains a +5 bonus to Interaction Skill Tests with those who understand the importance of the warrant, such as other
        traders and Imperial officials.

        Requirements:
        {GetRequirementsText(requirementsDataSource)}
        """;
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, Influence 60, Fellowship 50, Intelligence 40, Commerce, Peer (X) with at least four different Imperial factions";
    }
}
