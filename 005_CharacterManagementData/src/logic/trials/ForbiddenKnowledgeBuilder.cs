/*
 * Defines the "Forbidden Knowledge" trial step. It offers one choice among four Lore specialities
 * and forces the Constant Vigilance (Per) talent. The Enemy it grants exists only as description
 * text. It does not override BuildCreationPointsData.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials;

public sealed class ForbiddenKnowledgeBuilder : TrialsBuilderBase
{
    protected override string GetStepName() => "Forbidden Knowledge";

    protected override void BuildAdditionalText()
    {
        _stepToBuild.Additional = "You gain an Enemy chosen by GM";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        // A single group of four Lore skills, each with its speciality passed as the second
        // argument to GetSkillByType.
        yield return new SkillBaseData[]
        {
            CommonCreationStepBuilder.GetSkillByType(SkillType.Lore, "Daemonology"),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Lore, "Warp"),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Lore, "Psykers"),
            CommonCreationStepBuilder.GetSkillByType(SkillType.Lore, "Heresy")
        };
    }

    protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        // The same forced talent as in the Cautious Moves step, named the same way, with the
        // speciality inside the string.
        yield return CommonCreationStepBuilder.GetTalentByName("Constant Vigilance (Per)");
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override IEnumerable<string> BuildTags()
    {
        // Singular and plural forms (daemon/daemons, psyker/psykers) are separate entries, so each
        // spelling is its own tag.
        yield return "enemy";
        yield return "daemon";
        yield return "daemons";
        yield return "chaos";
        yield return "heresy";
        yield return "warp";
        yield return "psyker";
        yield return "psykers";
        yield return "psychic";
    }
}
