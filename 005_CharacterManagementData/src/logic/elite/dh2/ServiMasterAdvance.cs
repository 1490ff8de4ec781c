/*
 * Defines the Servi-Master elite advance, which grants fixed skills, a talent, an aptitude and a
 * Willpower bonus through ApplySpecificChoiceChanges. CheckRequirementsWithoutXp gates these in
 * two stages. First the shared checker covers characteristics and Medicae. Only if that passes is
 * an either-or pair checked directly through the skill and talent adapters.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class ServiMasterAdvance : SelfSavedEliteAdvance
{
    public ServiMasterAdvance(IRequirementsDataSource requirementsDataSource) 
        : base(EliteAdvanceType.ServiMaster, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // Falls back to a new set for null input. The lists are replaced, and only the Willpower
        // modifier is appended.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Leadership)];
        resultsSet.MandatorySkillsData = new List<SkillBaseData>
        {
            EliteAdvance.CreateSkillData(SkillType.Trade, "Armourer"),
            EliteAdvance.CreateSkillData(SkillType.Trade, "Morticator"),
        };
        resultsSet.MandatoryTalentsData = new List<TalentBaseData>
        {
            new ("Combat Formation")
        };
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Willpower, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Intelligence] = 50,
                [CharacteristicType.Perception] = 40,
                [CharacteristicType.Willpower] = 40
            }
        };
        // Passes 2 with Medicae. In this code's direct rank checks, rank 2 is what the
        // requirements text calls +10.
        checker.AddSimpleSkillRequirement(SkillType.Medicae, 2);
        if (!checker.Check())
            return false;

        var scholasticLoreTech = requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Scholastic Lore", "Tech");
        var subversiveProgramming = requirementsDataSource.TalentAdapter.GetCharacterTalentByName("Subversive Programming");
        // Rank 2 in Scholastic Lore (Tech), or Subversive Programming owned at least once (HowMany
        // above 0), is enough; a character with neither is rejected.
        if (scholasticLoreTech is not { Rank: >= 2 } && subversiveProgramming is not { HowMany: > 0 })
            return false;
        
        return true;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $"""
        Instant Changes:
        - Gains the Combat Formation talent, Trade (Armourer) and Trade (Morticator) skills,
        the Leadership Aptitude and +5 to Willpower.
        Additionally, a Servi-Master character gains access to a special set of talents.

        Requirements:
        {GetRequirementsText(requirementsDataSource)}
        """;
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, 40 Perception, 40 Willpower, 50 Intelligence,\n" +
               "Scholastic Lore (Tech) +10 or Subversive Programming, Medicae +10";
    }
}
