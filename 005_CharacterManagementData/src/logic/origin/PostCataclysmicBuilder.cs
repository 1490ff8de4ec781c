/*
 * Describes the Post-Cataclysmic World origin. It offers a choice among Ballistic Skill, Weapon
 * Skill and Perception and a choice among three Resistance talents, and it forces three skills. It
 * also adds an insanity creation-points entry with a D5 roll type, leaves wounds unchanged and
 * supplies one bonus rule.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.origin;

public sealed class PostCataclysmicBuilder : OriginBuilderBase
{
    protected override string GetStepName()
        => "Post-Cataclysmic World";

    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers()
    {
        yield return new[]
        {
            GetCharacteristicModifier(CharacteristicType.BALISTIC_SKILL, true),
            GetCharacteristicModifier(CharacteristicType.WEAPON_SKILL, true),
            GetCharacteristicModifier(CharacteristicType.PERCEPTION, true)
        };
    }

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills()
        => null;

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // Each option is the same Resistance talent with a different second argument: Cold,
        // Radiation or Fear.
        yield return new IOneOrMoreTalents[]
        {
            CommonCreationStepBuilder.GetTalentByName("Resistance", "Cold"),
            CommonCreationStepBuilder.GetTalentByName("Resistance", "Radiation"),
            CommonCreationStepBuilder.GetTalentByName("Resistance", "Fear")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // Three skills are yielded in order: Low Gothic through the named language argument, then
        // Awareness and Survival with no extra argument.
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SPEAK_LANGUAGE, language: "Low Gothic");
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.AWARENESS);
        yield return CommonCreationStepBuilder.GetSkillByType(SkillType.SURVIVAL);
    }

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents()
        => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
        => null;

    /// <summary>
    /// Sealed so subclasses cannot change it. It builds a CreationPointsData from
    /// PointsChoiceType.INSANITY, 0 and RollType.D5 through a target-typed new, in place of the
    /// base class's result.
    /// </summary>
    protected sealed override CreationPointsData? BuildCreationPointsData()
        => new (PointsChoiceType.INSANITY, 0, RollType.D5);

    /// <summary>
    /// Sets WoundsModifier to 0 explicitly, so this origin adds no wounds change to the step.
    /// </summary>
    protected override void BuildWoundsModifier()
        => _stepToBuild.WoundsModifier = 0;

    protected override string GetOriginBonus()
        => "Resourceful: Post-cataclysmic world Characters gain a +10 bonus to Survival Tests to obtain potable food and water, and to Tech-Use Tests to jury-rig or repair equipment that is not overly advanced, as determined by the GM.";
}
