/*
 * Describes the Iconoclasts drawback. It has the same shape as the other text-only drawbacks: null
 * talent lists, a step name, and a rules text that the base class writes into the step's Bonus
 * field while Additional stays "None".
 */
using System.Collections.Generic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class IconoclastsBuilder : DrawbackBuilderBase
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
        // Returns null, so this drawback gives no speciality-dependent talent, even though its
        // text singles out the Ministorum Priest speciality.
        return null;
    }

    protected override  string GetDrawbackBonus()
    {
        // The penalties depend on the speciality and on who is being dealt with, which the step
        // data here cannot express. That is why they are given only as text for the GM to apply.
        return
            "Rightfully or no, the Ecclesiarchy views this regiment with suspicion, seeing their religious practices (or lack thereof) as dangerously iconoclastic. Characters from this regiment suffer a –10 penalty to all interaction tests with the representatives of the Ecclesiarchy. Player Characters with the Ministorum Priest Speciality suffer a –10 penalty when interacting with NPC members of this regiment, including Comrades, but excluding the Ministorum Priest’s own Comrade (it is assumed that his Comrade is either one of the few in the regiment loyal to the Ecclesiarchy’s teachings, or is also an outsider). At his discretion, the GM might additionally apply this penalty to other PCs with ties to the Ecclesiarchy.";
    }

    protected override  string GetStepName()
    {
        return "Iconoclasts";
    }
}
