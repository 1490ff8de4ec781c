/*
 * Describes the Secutor career, which has no choice groups at all. It grants four forced
 * aptitudes, the Common Lore (Adeptus Mechanicus) and Linguistics (Techna Lingua) skills, the
 * Mechanicus Implants trait, and two Weapon Training entries without a speciality. It is the only
 * builder here that overrides BuildForcedTraits, a hook that the birthright base seals to null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.career;

internal class SecutorBuilder : CareerBuilderBase
{
    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain Mechanicus Implants traits. Additionally, when using imperial or " +
                                  "archeotech ranged weapons, you gain +5 to all Ballistic Skill tests if it’s Good Quality," +
                                  " or +10 if it’s Best Quality.";
    }

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<AptitudeBaseData>? BuildForcedAptitudes()
    {
        yield return new AptitudeBaseData(AptitudeType.DEFENCE);
        yield return new AptitudeBaseData(AptitudeType.FIELDCRAFT);
        yield return new AptitudeBaseData(AptitudeType.OFFENCE);
        yield return new AptitudeBaseData(AptitudeType.STRENGTH);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        // The second argument names which Common Lore and which Linguistics, the same form that
        // Seneschal and Treasure Hunter use for Trade.
        yield return GetSkillByType(SkillType.COMMON_LORE, "Adeptus Mechanicus");
        yield return GetSkillByType(SkillType.LINGUISTICS, "Techna Lingua");
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        // Yielded twice, so the sequence holds two separate entries rather than one, and the
        // iterator calls the lookup anew for each.
        yield return GetTalentLackingSpecialityByName("Weapon Training", forceSpeciality: false);
        yield return GetTalentLackingSpecialityByName("Weapon Training", forceSpeciality: false);
    }

    protected override IEnumerable<TraitBaseData>? BuildForcedTraits()
    {
        // Matches the additional text's grant of Mechanicus Implants. The trait is returned as
        // data here, while the Ballistic Skill bonus stays text only.
        yield return new TraitBaseData(TraitType.MECHANICUS_IMPLANTS);
    }


    protected override int[]? BuildXpCosts()
    {
        return null;
    }

    protected override string GetStepName() => "Secutor";

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "tech";
        yield return "tech-priest";
        yield return "omnissiah";
        yield return "machine";
        yield return "machines";
        yield return "machine god";
        yield return "technology";
        yield return "fighter";
        yield return "soldier";
        yield return "warrior";
        yield return "army";
        yield return "military";
        yield return "war";
        yield return "veteran";
        yield return "skitarii";
    }
}
