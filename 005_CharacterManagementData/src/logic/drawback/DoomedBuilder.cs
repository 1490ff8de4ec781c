/*
 * Describes the Doomed drawback. It supplies no talents and only a name and bonus text, which the
 * base class places in the step's Bonus. The file imports System, but the shown code does not use
 * anything from it.
 */
using System;
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class DoomedBuilder : DrawbackBuilderBase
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
        // The ban on burning Fate Points and the Logistics and gear-roll penalties are only
        // described here. BuildFateThresholds is not overridden, so it keeps the base class's
        // null, and no roll modifiers are built.
        return
            "Members of this regiment cannot Burn Fate Points to survive fatal injuries. In addition, members of the regiment suffer a –10 penalty on Logistics Tests, and whenever the Squad rolls on Random Issue Gear Table, they apply a –20 penalty to the roll. The Game Master should also take this Regimental Drawback into account when designing missions, and he should plan the number of Complications that spring up during the execution of the mission accordingly.";
    }

    protected override  string GetStepName()
    {
        return "Doomed";
    }
}
