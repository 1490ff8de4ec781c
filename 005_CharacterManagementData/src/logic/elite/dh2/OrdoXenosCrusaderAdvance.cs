/*
 * Defines the Ordo Xenos Crusader elite advance, which grants Finesse, Tireless, a Forbidden skill
 * with a null speciality and +5 Willpower. Its requirement check runs the shared checker over four
 * characteristics, two skills and True Grit. It then counts Sound Constitution separately through
 * the talent adapter.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.dh2;

public sealed class OrdoXenosCrusaderAdvance : SelfSavedEliteAdvance
{
    public OrdoXenosCrusaderAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.OrdoXenosCrusader, 500, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource,
        EliteAdvanceChoiceResultsSet resultsSet = null)
    {
        // Passing an existing set overwrites its aptitude, talent and speciality lists and appends
        // the Willpower modifier to its modifier list.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Finesse)];
        resultsSet.MandatoryTalentsData = [new TalentBaseData("Tireless")];
        resultsSet.SpecialitySkillsData = [CreateSkillData(SkillType.Forbidden, null)];

        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(
            CharacteristicType.Willpower, 5));
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var requirementsChecker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.WeaponSkill] = 50,
                [CharacteristicType.Strength] = 50,
                [CharacteristicType.Toughness] = 50,
                [CharacteristicType.Influence] = 40
            }
        };

        // Athletics is registered at 3 and Parry at 2; the requirements text shows these as +20
        // and +10.
        requirementsChecker.AddSimpleSkillRequirement(SkillType.Athletics, 3);
        requirementsChecker.AddSimpleSkillRequirement(SkillType.Parry, 2);
        requirementsChecker.AddTalentsRequirement("True Grit");

        // Failing here skips the talent lookup entirely.
        if (!requirementsChecker.Check())
        {
            return false;
        }

        // Sound Constitution is checked by copy count through the adapter rather than through the
        // checker.
        var talent = requirementsDataSource.TalentAdapter.GetCharacterTalentByName("Sound Constitution");
        // HowMany must reach 3: two copies fail, three or more pass, and a missing talent gives
        // null, which makes the lifted >= comparison false.
        return talent?.HowMany >= 3;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return "Instant Changes:\r\n" +
               "- Gains the Forbidden Lore (Chosen Xenos) skill, Tireless talent,\r\n" +
               "the Finesse Aptitude and +5 to Willpower.\r\n" +
               "Additionally, an Ordo Xenos Crusader character gains access to a special set of talents.\r\n" +
               "\r\n" +
               "Requirements:\r\n" +
               GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return "500 XP, " +
               "Weapon Skill 50, " +
               "Strength 50, " +
               "Toughness 50, " +
               "Influence 40, " +
               "Athletics +20, " +
               "Parry +10, " +
               "True Grit, " +
               "Sound Constitution x3";
    }
}
