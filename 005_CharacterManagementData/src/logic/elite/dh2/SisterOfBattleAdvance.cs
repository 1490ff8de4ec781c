/*
 * Defines the Sister of Battle elite advance, which passes 750 to the base where the other
 * advances use 500. It grants an aptitude, a skill and two talents but no characteristic modifier.
 * Its eligibility rests entirely on the shared requirements checker.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

internal class SisterOfBattleAdvance : SelfSavedEliteAdvance
{
    public SisterOfBattleAdvance(IRequirementsDataSource requirements1DataSource) 
        : base(EliteAdvanceType.SisterOfBattle, 750, requirements1DataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set becomes a new one. Aptitudes, skills and talents overwrite whatever the set
        // held, and characteristic modifiers are left untouched.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Willpower)];
        resultsSet.MandatorySkillsData = new List<SkillBaseData>
        {
            EliteAdvance.CreateSkillData(SkillType.ScholasticLore, "Tactica Imperialis")
        };
        resultsSet.MandatoryTalentsData = new List<TalentBaseData>
        {
            new("Peer", "Adepta Sororitas", true),
            new("Weapon Training", "Bolt")
        };

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // The XenosCult and Background stages are both mapped to Adepta Sororitas in one
        // dictionary; how the two entries combine is decided inside the checker's Check.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CreationStepRequirements =
            {
                [CreationStage.XenosCult] = "Adepta Sororitas",
                [CreationStage.Background] = "Adepta Sororitas"
            },
            CharacteristicRequirements =
            {
                [CharacteristicType.Willpower] = 40,
                [CharacteristicType.Influence] = 50
            }
        };
        // Characteristics need Willpower 40 and Influence 50; XP is not tested here.
        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $"""
        Instant Changes:
        - Gains the Peer (Adepta Sororitas) talent, the Weapon Training (Bolt) talent, the Scholastic Lore (Tactica Imperialis) skill, and the Willpower Aptitude.
        - Gain Adepta Sororitas power armour, and Godwyn-De’az bolt pistol or flamer.
        Additionally, a Sister of Battle character gains access to a special set of talents.

        Requirements:
        {GetRequirementsText(requirementsDataSource)}
        """;
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "Adepta Sororitas Background, 750 XP, 50 Influence, 40 Willpower";
    }
}
