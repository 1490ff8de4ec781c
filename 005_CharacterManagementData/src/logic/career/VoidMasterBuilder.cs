/*
 * Describes the Void-Master career, the only builder here that offers a bonus choice. Its
 * additional text ends in a colon, BuildBonusChoices lists four starship-related phrases, and
 * BuildBonus gives the sentence with a placeholder from CommonCreationStepChoicesSet where the
 * chosen phrase goes. It also has two aptitude choice groups, forced Navigate and Pilot skills,
 * and the usual three-way Weapon Training choice.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterData.data.enums;

namespace CharacterManagementData.logic.career;

internal class VoidMasterBuilder : CareerBuilderBase
{
    protected override string GetStepName() => "Void-Master";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You can re-roll all failed tests involving your chosen speciality:";
    }

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes()
    {
        // Two groups: Defence or Ballistic Skill, then Finesse or General.
        yield return [new AptitudeBaseData(AptitudeType.DEFENCE), new AptitudeBaseData(AptitudeType.BALLISTIC_SKILL)];
        yield return [new AptitudeBaseData(AptitudeType.FINESSE), new AptitudeBaseData(AptitudeType.GENERAL)];
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
    {
        return null;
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
        yield return new AptitudeBaseData(AptitudeType.WEAPON_SKILL);
        yield return new AptitudeBaseData(AptitudeType.PERCEPTION);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills()
    {
        yield return GetSkillByType(SkillType.NAVIGATE);
        yield return GetSkillByType(SkillType.PILOT);
    }

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string>? BuildBonusChoices()
    {
        // Each phrase is worded to follow "involving" in the bonus sentence, for example "re-roll
        // all failed tests involving smallcraft."
        yield return "detection aboard a starship";
        yield return "Shooting Actions aboard a starship";
        yield return "smallcraft";
        yield return "manoeuvre aboard a starship";
    }

    /// <summary>
    /// Public, unlike the protected hooks. It interpolates the shared placeholder constant rather
    /// than a literal, so the sentence follows any change to that constant.
    /// </summary>
    public override string BuildBonus() =>
        $"You can re-roll all failed tests involving {CommonCreationStepChoicesSet.BonusChoicePlaceholder}.";

    protected override int[]? BuildXpCosts()
    {
        return null;
    }

    protected override IEnumerable<string>? BuildTags()
    {
        yield return "starship";
        yield return "space";
        yield return "spaceship";
        yield return "vessel";
        yield return "pilot";
        yield return "aeronautica";
        yield return "astromancy";
        yield return "aviator";
    }
}
