/*
 * Supplies the fixed content of the "Duty to the Dynasty" lure step to LureBuilderBase through its
 * overrides: a name, an additional-effects text, one talent-choice group, one forced skill and
 * search tags. The skill, speciality and forced-talent overrides with nothing to add return null
 * rather than an empty sequence.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using static CharacterManagementData.logic.creation.step.CommonCreationStepBuilder;

namespace CharacterManagementData.logic.lure;

internal class DutyToTheDynastyBuilder : LureBuilderBase
{
    #region implementation of abstract methods

    protected override string GetStepName()
    {
        return "Duty to the Dynasty";
    }

    protected override void BuildAdditionalText()
    {
        // The newline splits the text into two lines, one effect each.
        _stepToBuild.Additional = "You gain an Enemy in the form of a rival Rogue Trader family.\nYou also gain 1 Profit Factor.";
    }

    protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
    {
        return null;
    }

    protected override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // Yields a single array holding two talent entries, each looked up by name with a
        // qualifying string; the Peer lookup also passes true.
        yield return new IOneOrMoreTalents[]
        {
            GetTalentByName("Peer", "Your Rogue Trader Family", true),
            GetTalentByName("Hatred", "Rival Rogue Trader Family")
        };
    }

    protected override IEnumerable<SkillBaseData> BuildForcedSkills()
    {
        // The skill is found by its type and narrowed by the "Imperial Warrants" string.
        yield return GetSkillByType(SkillType.SCHOLASTIC_LORE, "Imperial Warrants");
    }

    protected override IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
    {
        return null;
    }

    protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    /// <summary>
    /// Tags are lowercase and include several word forms of one idea, such as "loyal" and
    /// "loyalty".
    /// </summary>
    protected override IEnumerable<string> BuildTags()
    {
        yield return "loyal";
        yield return "loyalty";
        yield return "rogue trader";
        yield return "warrant of trade";
        yield return "devoted";
        yield return "devotion";
        yield return "dutiful";
        yield return "duty-bound";
    }

    #endregion
}
