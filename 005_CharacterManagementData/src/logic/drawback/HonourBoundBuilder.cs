/*
 * Describes the Honour Bound drawback. The talent hooks return null, and the step carries only a
 * display name and a bonus text. Everything else comes from DrawbackBuilderBase: no aptitudes,
 * traits or modifiers, Additional "None", and empty points data.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class HonourBoundBuilder : DrawbackBuilderBase
{
    protected override  IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override  IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    protected override  IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override  string GetDrawbackBonus()
    {
        // The challenge rule, the session-long –10 Willpower penalty and its stacking for each
        // refused challenge are all prose. Nothing in this builder tracks sessions or counts
        // refusals.
        return
            "Members of this regiment must pass a Difficult (–10) Willpower Test to refuse any formal challenge or ignore any other major slight to their honour. If a character from this regiment succeeds on the Test, he sees the bigger picture and ignores the challenge or attempt to goad him into action. If he fails on the Test, however, he must engage the individual in question (either in a duel to settle matters in a formal and stylised fashion or simply in a brawl to express himself with his fists) or suffer a –10 penalty to Willpower Tests for the remainder of the session.This penalty is cumulative should he refuse multiple challenges to his dignity over the course of a single session.The Game Master can modify the difficulty of the Test—and the scale of the effects of failing it—as he deems appropriate to the situation.";
    }

    /// <summary>
    /// This name is the only value that tells this step apart from the other text-only drawbacks in
    /// the factory list.
    /// </summary>
    protected override  string GetStepName()
    {
        return "Honour Bound";
    }
}
