/*
 * Defines a 500 XP elite advance that grants one aptitude, the Intimidate skill, two talents and
 * +5 Willpower. Its requirements are tested in two parts. The checker covers characteristics,
 * Dodge, the paired talent choices and the career. A hand-written check then tests the
 * Acrobatics-or-Athletics condition, because that condition is built from two skills.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterData.data.enums;
using CharacterData.data.dto.trait;

namespace CharacterManagementData.logic.elite.rt2;

public sealed class OneManArmyAdvance(IRequirementsDataSource requirementsDataSource)
    : SelfSavedEliteAdvance(EliteAdvanceType.OneManArmy, 500, requirementsDataSource)
{
    public sealed override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // The aptitude list is replaced, while the skill, talents and modifier are appended to
        // whatever the set already holds.
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Finesse)];
        resultsSet.MandatorySkillsData.Add(CreateSkillData(SkillType.Intimidate));
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Peer", "Bounty Hunters"));
        // Jaded has no specialisation, unlike the Peer entry above.
        resultsSet.MandatoryTalentsData.Add(new TalentBaseData("Jaded"));
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Willpower, 5));
        return resultsSet;
    }

    public sealed override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource);
        checker.CharacteristicRequirements[CharacteristicType.BallisticSkill] = 55;
        checker.CharacteristicRequirements[CharacteristicType.WeaponSkill] = 50;
        checker.CharacteristicRequirements[CharacteristicType.Agility] = 50;
        // Rank 3 is shown as Dodge +20 in the requirements text.
        checker.AddSimpleSkillRequirement(SkillType.Dodge, 3);
        // Each call passes a pair of talents; the requirements text reads these pairs as Weapon
        // Intuition or Bulging Biceps, and Step Aside or True Grit.
        checker.AddTalentsRequirement(new TalentBaseData("Weapon Intuition"), new TalentBaseData("Bulging Biceps"));
        checker.AddTalentsRequirement(new TalentBaseData("Step Aside"), new TalentBaseData("True Grit"));
        checker.CreationStepRequirements[CreationStage.CareerTypesAndCareers] = "Arch-Militant";
        // This result covers only the checker's requirements; the skill alternative is tested
        // below.
        var talentsFulfilled = checker.Check();
        // A missing skill counts as rank 0, and a rank above 1 (rank 2, shown as +10) is needed.
        // For example, Acrobatics rank 1 with Athletics rank 2 passes through the second branch.
        // Because && short-circuits, the skill lookups run only when the checker passed.
        return talentsFulfilled
            && ((requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Acrobatics")?.Rank ?? 0) > 1
                || (requirementsDataSource.SkillAdapter.GetCharacterSkillByName("Athletics")?.Rank ?? 0) > 1);
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
        => "Instant Changes:\r\n"
         + "- Gains Peer (Bounty Hunters) and Jaded talents, the Intimidate skill, the Finesse Aptitude and +5 to Willpower.\r\n"
         + "Additionally, the One-Man Army gains access to a special set of talents.\r\n"
         + "\r\n"
         + "Requirements:\r\n"
         + GetRequirementsText(requirementsDataSource);

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
        => "500 XP, Ballistic Skill 55, Weapon Skill 50, Agility 50, Dodge +20, Acrobatics +10 or Athletics +10, Weapon Intuition or Bulging Biceps, Step Aside or True Grit, Arch-Militant career";
}
