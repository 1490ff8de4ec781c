/*
 * Describes the Incompetent Leadership drawback. Like most drawbacks in this folder, it supplies
 * no talents, skills or modifiers of its own. It provides only the name and the rules text, which
 * the base class's sealed BuildCustomStepParts assigns to Bonus.
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class IncompetentLeadershipBuilder : DrawbackBuilderBase
{
    protected override  IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        return null;
    }

    protected override  IEnumerable<TalentBaseData> BuildForcedTalents()
    {
        return null;
    }

    /// <summary>
    /// A null result leaves every speciality without a drawback-specific talent from this step.
    /// </summary>
    protected override  IEnumerable<TalentBaseData> BuildSpecialityTalents()
    {
        return null;
    }

    protected override  string GetDrawbackBonus()
    {
        // The combat Command penalty and the extra Routine (+20) test on Comrade Orders are not
        // modelled as skill or modifier data. BuildForcedSkills and BuildChoiceSkills keep the
        // base class's null.
        return
            "Members of this regiment suffer a –10 penalty to Command Tests made during combat, either due to they themselves being incompetent or, in the case of most Player Characters, because they are saddled with unruly and sullen subordinates who have grown embittered by the poor decisions raining down from the ranks above. Further, members of this regiment must make a Routine (+20) Command or Intimidate Test as part of any Comrade Order that does not already require a Command Test; if the character fails the Test, the Comrade refuses the order due to a learned distrust for authority or fouls it up. Finally, the foolishness of this regiment’s leaders should have a noticeable effect upon the lives of the Player Characters (hurling them needlessly into danger, deploying unwise tactics against the enemy, falling for obvious traps, mistaking enemies for allies or allies for enemies, and other such blunders) at the Game Master’s discretion.";
    }

    protected override  string GetStepName()
    {
        return "Incompetent Leadership";
    }
}
