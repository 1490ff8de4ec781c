/*
 * Defines the Gen-Heretek elite advance, which costs 500 XP. It writes fixed aptitude, talent and
 * characteristic changes into a choice-results set, checks characteristic and skill thresholds
 * through an EliteAdvanceRequirementsChecker, and builds a description that ends with the
 * requirements text.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class GenHeretekAdvance : SelfSavedEliteAdvance
{
    public GenHeretekAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.GenHeretek, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet resultsSet = null)
    {
        // A new set is created only when the caller passes none. The assignments below replace any
        // mandatory lists already in a passed-in set rather than adding to them.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Defence)];
        // Each Enemy talent takes its target as the second argument, so this adds two separate
        // Enemy entries.
        resultsSet.MandatoryTalentsData = [new TalentBaseData("Hardy"), new TalentBaseData("Enemy", "Puritans"), new TalentBaseData("Enemy", "Adeptus Mechanicus")];

        resultsSet.MandatoryCharacteristicsModifiers =
        [
            new CharacteristicModifierData(CharacteristicType.Strength, 5),
            new CharacteristicModifierData(CharacteristicType.Agility, 5),
            new CharacteristicModifierData(CharacteristicType.Perception, 5),
            new CharacteristicModifierData(CharacteristicType.Fellowship, -5)
        ];
        
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // The collection initializer adds these thresholds to the checker's own dictionary rather
        // than replacing it.
        var requirementsChecker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Toughness] = 45,
                [CharacteristicType.Intelligence] = 50
            }
        };

        requirementsChecker.AddSimpleSkillRequirement(SkillType.Medicae, 2);
        // The Forbidden skill needs its "Mutants" specialisation, so it is keyed by a
        // SkillBaseData and set directly, at rank 2.
        requirementsChecker.SkillRequirements[new SkillBaseData(SkillType.Forbidden, "Mutants", false)] = 2;
        
        return requirementsChecker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return "Instant Changes:\r\n" +
               "- Gains the Hardy talent, +5 Strength, +5 Agility, +5 Perception, -5 Fellowship, the Enemy (Puritans, Adeptus Mechanicus) talents\r\n" +
               "and the Defence Aptitude.\r\n" +
               "Additionally, a Gen-Heretek character gains access to a special set of talents.\r\n" +
               "\r\n" +
               "Requirements:\r\n" +
               GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        // This text is fixed and not built from the checker, so any change to the checks must be
        // copied here by hand.
        return "500 XP, Toughness 45, Intelligence 50, Forbidden Lore (Mutants) +10, Medicae +10";
    }
}
