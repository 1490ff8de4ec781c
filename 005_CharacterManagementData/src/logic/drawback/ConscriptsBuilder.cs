/*
 * Describes the Conscripts regimental drawback. It adds no talents of any kind, only a step name
 * and a rules text. DrawbackBuilderBase writes that text into the step's Bonus and leaves
 * Additional at its default of "None".
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class ConscriptsBuilder : DrawbackBuilderBase
{
    protected override  IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
    {
        // Each talent hook returns null rather than an empty sequence. The same pattern repeats in
        // every drawback here except Lost Home World.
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
        // The Willpower and Command penalties exist only as prose. The base class seals the
        // characteristic-modifier hooks to null, so no numeric modifier carries them.
        return
            "This regiment was forcibly conscripted, perhaps at gun point, and its members serve the Imperial Guard only grudgingly. Characters from this regiment suffer a –10 penalty to all Willpower Tests, and all Command Tests to influence members of this regiment (including Comrades) suffer a –10 penalty.";
    }

    protected override  string GetStepName()
    {
        return "Conscripts";
    }
}
