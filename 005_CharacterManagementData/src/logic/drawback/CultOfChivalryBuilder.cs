/*
 * Describes the Cult of Chivalry drawback as a text-only DrawbackBuilderBase subclass. It returns
 * null for choice, forced and speciality talents, and supplies only a name and a bonus text.
 * Skills, traits, aptitudes and points all come from the base class defaults.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class CultOfChivalryBuilder : DrawbackBuilderBase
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
        // The Deceive and Scrutiny restrictions are not tied to any skill entry. BuildForcedSkills
        // and BuildSpecialitySkills stay at the base class's null.
        return null;
    }

    protected override  string GetDrawbackBonus()
    {
        // This text becomes the step's Bonus through the base class's sealed BuildCustomStepParts.
        // The Difficult (–10) test is enforced nowhere in code.
        return
            "A member of this regiment must pass a Difficult (–10) Willpower Test before attempting to use the Deceive Skill (even on an enemy); if he fails, he must either tell the truth or remain silent. Members of such regiments can still lie by omission, though such tactics are almost invariably frowned upon. Further, due to their tendency to deal honestly with others, members of regiments with this Drawback suffer a –10 penalty to Scrutiny Tests Opposing the Deceive Skill.";
    }

    protected override  string GetStepName()
    {
        return "Cult of Chivalry";
    }
}
