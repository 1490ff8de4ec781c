/*
 * Describes the Dishonoured drawback. Like the other text-only drawbacks, it overrides the three
 * talent hooks to return null and returns a display name plus a rules text. The base class copies
 * that text into the step's Bonus field during BuildCustomStepParts.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class DishonouredBuilder : DrawbackBuilderBase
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
        // The 1d5–2 Insanity gain on a failed test exists only in this prose. Unlike
        // LostHomeWorldBuilder, this class does not override BuildCreationPointsData, so it keeps
        // CreationPointsData.Empty.
        return
            "While engaged in battle, a member of this regiment must pass a Difficult (–10) Willpower Test when ordered to give ground, withdraw, or otherwise relinquish something of importance to the mission.If the character fails this Test, he can still choose to follow the order to act against his desires, but he gains 1d5–2 (to a minimum of 1) Insanity Points from the mental stress of enduring this further disgrace.";
    }

    protected override  string GetStepName()
    {
        return "Dishonoured";
    }
}
