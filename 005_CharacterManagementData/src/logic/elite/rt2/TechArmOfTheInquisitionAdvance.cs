/*
 * Defines a 500 XP elite advance that grants the Offence aptitude, the Scrutiny skill, the
 * Unshakeable Faith talent and +5 Perception. Its requirement check combines two characteristics,
 * Tech-Use, a specialised Forbidden Lore and the Explorator career. GetDescription appends
 * GetRequirementsText to a fixed text of the gains.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.elite.rt2;

public sealed class TechArmOfTheInquisitionAdvance(IRequirementsDataSource requirementsDataSource)
    : SelfSavedEliteAdvance(EliteAdvanceType.TechArmOfTheInquisition, 500, requirementsDataSource)
{
    public sealed override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // A null set is replaced by a new one; otherwise the gains are written into the set passed
        // in.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // The aptitude list is replaced, while the skill, talent and modifier are appended to
        // existing lists.
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Offence)];
        resultsSet.MandatorySkillsData.Add(CreateSkillData(SkillType.Scrutiny));
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Unshakeable Faith"));
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Perception, 5));
        return resultsSet;
    }

    public sealed override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // This nested collection initializer sets entries on the checker's existing
        // CharacteristicRequirements dictionary rather than assigning a new one.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Intelligence] = 50,
                [CharacteristicType.Willpower] = 45,
            },
        };
        // Rank 3 is shown as Tech-Use +20 in the requirements text.
        checker.AddSimpleSkillRequirement(SkillType.TechUse, 3);
        // A specialised skill is keyed by a SkillBaseData that carries its specialisation; rank 1
        // means the skill only has to be known.
        checker.SkillRequirements[new SkillBaseData(SkillType.ForbiddenLore, "Inquisition")] = 1;
        // The career stage must hold the Explorator step.
        checker.CreationStepRequirements[CreationStage.CareerTypesAndCareers] = "Explorator";
        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        => "Instant Changes:\r\n"
         + "- Gains Scrutiny skill, Unshakeable Faith talent, the Offence Aptitude and +5 to Perception.\r\n"
         + "Additionally, the character gains access to a special set of talents.\r\n"
         + "\r\n"
         + "Requirements:\r\n"
         + GetRequirementsText(requirementsDataSource);

    /// <summary>
    /// The clause about the Ordo Machinum appears only in this text and is not tested by
    /// CheckRequirementsWithoutXp.
    /// </summary>
    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "50 Intelligence, 45 Willpower, Forbidden Lore (Inquisition), Tech-Use +20, Explorator career, being associated with Ordo Machinum of the Holy Inquisition";
}
