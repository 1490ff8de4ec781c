/*
 * Describes the Missionary career on the career builder base. It grants forced Leadership,
 * Knowledge and Toughness aptitudes, a choice between Offence and Willpower, the Common Lore
 * (Imperial Creed) skill, and one choice among Chain, Flame and Low-Tech Weapon Training. The Fate
 * point and Degree of Success rules exist only as the additional text string, not as data that the
 * builder returns.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.career;

internal class MissionaryBuilder : CareerBuilderBase
{
    protected override string GetStepName() => "Missionary";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "In addition to the normal uses of Fate points, you may spend a Fate point" +
                                  " to automatically succeed at a Charm, Command, any Lore skill related to the " +
                                  "Imperial Creed, or Intimidate test with a number of Degrees of Success" +
                                  " equal to your Willpower bonus." +
                                  "In addition, you add one bonus Degree of Success to any Willpower and Willpower-based test.";
    }

    /// <summary>
    /// Declared non-nullable, unlike the sibling hooks. Because it is an iterator it returns a
    /// sequence rather than null either way; here that sequence holds a single two-aptitude group.
    /// </summary>
    protected override IEnumerable<AptitudeBaseData[]> BuildChoiceAptitudes()
    {
        yield return [new AptitudeBaseData(AptitudeType.OFFENCE), new AptitudeBaseData(AptitudeType.WILLPOWER)];
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        // All three options name Weapon Training with a different speciality and forceSpeciality
        // false. They are yielded as one array, so they form a single group.
        yield return
        [
            GetTalentByName("Weapon Training", "Chain", forceSpeciality: false),
            GetTalentByName("Weapon Training", "Flame", forceSpeciality: false),
            GetTalentByName("Weapon Training", "Low-Tech", forceSpeciality: false)
        ];
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.LEADERSHIP);
        yield return new AptitudeBaseData(AptitudeType.KNOWLEDGE);
        yield return new AptitudeBaseData(AptitudeType.TOUGHNESS);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.COMMON_LORE, "Imperial Creed");
    }

    /// <summary>
    /// No open-speciality talent here, unlike Rogue Trader and Secutor, which yield Weapon Training
    /// without a speciality from this hook.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override int[]? BuildXpCosts()
    {
        return null;
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "adeptus ministorum";
        yield return "ecclesiarchy";
        yield return "faith";
        yield return "imperial creed";
        yield return "ministorum";
        yield return "preacher";
        yield return "priest";
        yield return "pilgrim";
        yield return "religion";
        yield return "zealot";
        yield return "zealous";
    }
}
