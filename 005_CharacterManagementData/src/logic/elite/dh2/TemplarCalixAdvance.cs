/*
 * Defines the Templar Calix elite advance, which only grants the Weapon Skill aptitude. Its
 * eligibility check first applies the shared characteristic checker. It then reads the character's
 * ArchPsyker advance and requires that advance's Rating to reach 3.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class TemplarCalixAdvance : SelfSavedEliteAdvance
{
    public TemplarCalixAdvance(IRequirementsDataSource requirementsDataSource) 
        : base(EliteAdvanceType.TemplarCalix, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet? resultsSet)
    {
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // The aptitude list is replaced; skills, talents and modifiers already in the set are not
        // touched.
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.WeaponSkill)];
        
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Willpower] = 45,
                [CharacteristicType.Toughness] = 40
            }
        };
        if (!checker.Check())
            return false;

        // Runs only after the characteristics pass, so the advance lookup is skipped for
        // characters already rejected.
        var psyProficiency = requirementsDataSource.Character.GetAdvanceByType(EliteAdvanceType.ArchPsyker);
        // A missing ArchPsyker advance makes the lifted comparison null >= 3, which is false. So
        // no advance fails, Rating 2 fails, and Rating 3 passes.
        return psyProficiency?.Rating >= 3;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $"""
        Instant Changes:
        - Gains the Weapon Skill Aptitude.
        Additionally, a Templar Calix character gains access to a special set of talents.

        Requirements:
        {GetRequirementsText(requirementsDataSource)}
        """;
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, Willpower 45, Toughness 40, Psy Rating 3";
    }
}
