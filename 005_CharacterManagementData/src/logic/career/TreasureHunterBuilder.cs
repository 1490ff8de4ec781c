/*
 * Describes the Treasure Hunter career. It grants forced Finesse, Intelligence and Weapon Skill
 * aptitudes, a choice between Perception and Psyker, a choice between the Archaeologist and
 * Explorator Trade skills, and the Las, Solid Projectile or Low-Tech Weapon Training choice. It
 * grants no forced skills or open-speciality talents, and its Fate point and Degree of Success
 * rules are text only.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.career;

internal class TreasureHunterBuilder : CareerBuilderBase
{
    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "In addition to the normal uses of Fate points, you may spend a Fate point " +
                                  "to automatically succeed at an Awareness, Navigate, Sleight of Hand," +
                                  " or Survival test with a number of Degrees of Success equal to your " +
                                  "Perception bonus. In addition, you add one bonus Degree of Success to any Acrobatics" +
                                  " and Stealth test.";
    }

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        yield return [new AptitudeBaseData(AptitudeType.PERCEPTION), new AptitudeBaseData(AptitudeType.PSYKER)];
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        // Both options are the Trade skill and differ only in the name passed after the type, so
        // the group chooses between two kinds of Trade.
        yield return
        [
            GetSkillByType(SkillType.TRADE, "Archaeologist"),
            GetSkillByType(SkillType.TRADE, "Explorator")
        ];
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        yield return
        [
            GetTalentByName("Weapon Training", "Las", forceSpeciality: false),
            GetTalentByName("Weapon Training", "Solid Projectile", forceSpeciality: false),
            GetTalentByName("Weapon Training", "Low-Tech", forceSpeciality: false)
        ];
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.FINESSE);
        yield return new AptitudeBaseData(AptitudeType.INTELLIGENCE);
        yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override int[]? BuildXpCosts()
    {
        return null;
    }


    /// <summary>
    /// Declared after the other hooks; member order in a C# class has no effect on overriding.
    /// </summary>
    protected override string GetStepName() => "Treasure Hunter";

    protected override IEnumerable<string>? BuildTags()
    {
        // Explorer, exploration, explorator and traveller are shared with Rogue Trader.
        yield return "explorer";
        yield return "exploration";
        yield return "explorator";
        yield return "traveller";
        yield return "archeology";
        yield return "adventurer";
        yield return "huntsman";
        yield return "collector";
    }
}
