/*
 * Defines the Cloud of Suspicion drawback step by its name and descriptive bonus text; all three
 * talent builders return null instead of a sequence of talents.
 */
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.drawback;

public class CloudOfSuspicionBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    /// <summary>
    /// The text is descriptive only; no rule in this class acts on it.
    /// </summary>
    protected override string GetDrawbackBonus()
        => "The regiment is suspected of harbouring heresy. Its members are watched closely by the Commissariat and the Inquisition; any sign of corruption among them is met with swift and lethal judgement.";

    protected override string GetStepName() => "Cloud of Suspicion";
}
