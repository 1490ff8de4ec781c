/*
 * Defines the Radical Electro-Priest elite advance, which grants the Offence aptitude, Resistance
 * (Electricity), the Athletics and Forbidden (Adeptus Mechanicus) skills, and +5 Toughness.
 * Eligibility first runs one checker pass covering a Background creation-step requirement, four
 * characteristic thresholds, Tech at 3 and two talent entries. A lore check then follows that
 * accepts either of two skills at different ranks.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class RadicalElectroPriestAdvance : SelfSavedEliteAdvance
{
    public RadicalElectroPriestAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.RadicalElectroPriest, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet resultsSet = null)
    {
        // On a reused set the aptitude, talent and skill lists are replaced, while the Toughness
        // modifier is appended.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Offence)];
        resultsSet.MandatoryTalentsData = [new TalentBaseData("Resistance", "Electricity")];
        // Athletics is created from the skill type alone, while Forbidden is given the Adeptus
        // Mechanicus speciality.
        resultsSet.MandatorySkillsData = [
            CreateSkillData(SkillType.Athletics), 
            CreateSkillData(SkillType.Forbidden, "Adeptus Mechanicus")
        ];

        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(
            CharacteristicType.Toughness, 5));

        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // Both CreationStepRequirements and CharacteristicRequirements are filled through nested
        // initializers, writing into dictionaries the checker already holds.
        var requirementsChecker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CreationStepRequirements =
            {
                [CreationStage.Background] = "Adeptus Mechanicus"
            },
            CharacteristicRequirements =
            {
                [CharacteristicType.Intelligence] = 50,
                [CharacteristicType.Willpower] = 40,
                [CharacteristicType.Toughness] = 40,
                [CharacteristicType.Influence] = 40
            }
        };

        requirementsChecker.AddSimpleSkillRequirement(SkillType.Tech, 3);
        requirementsChecker.AddTalentsRequirement("Luminen Charge");
        // The two names share one call, separate from the Luminen Charge call; the requirements
        // text presents them as alternatives.
        requirementsChecker.AddTalentsRequirement("Electrical Succour", "Rite of Static Overload");

        if (!requirementsChecker.Check())
        {
            return false;
        }

        // Scholastic Lore at rank 2 or more returns true at once; otherwise the same variable is
        // reused for the Common Lore lookup.
        var skillRank = requirementsDataSource.SkillAdapter
            .GetCharacterSkillByName("Scholastic Lore", "Adeptus Mechanicus");
        if (skillRank?.Rank >= 2)
        {
            return true;
        }
        
        skillRank = requirementsDataSource.SkillAdapter
            .GetCharacterSkillByName("Common Lore", "Adeptus Mechanicus");
        // Common Lore needs rank 3: Scholastic 1 with Common 3 passes, Scholastic 1 with Common 2
        // fails, and a skill missing from the adapter yields null and fails.
        return skillRank?.Rank >= 3;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return "Instant Changes:\r\n" +
               "- Gains the Athletics and Forbidden Lore (Adeptus Mechanicus) skill, Resistance (Electricity) talent,\r\n" +
               "the Offence Aptitude and +5 to Toughness.\r\n" +
               "Additionally, a Radical Electro-Priest character gains access to a special set of talents.\r\n" +
               "\r\n" +
               "Requirements:\r\n" +
               GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, " +
               "Adeptus Mechanicus Background, " +
               "Intelligence 50, " +
               "Willpower 40, " +
               "Toughness 40, " +
               "Influence 40, " +
               "Scholastic Lore (Adeptus Mechanicus) +10 or Common Lore (Adeptus Mechanicus) +20, " +
               "Tech-Use +20, " +
               "Luminen Charge, " +
               "Electrical Succour or Rite of Static Overload";
    }
}
