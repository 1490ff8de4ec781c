/*
 * Defines The Few drawback as a name and rules text about reinforcement Logistics Tests. All three
 * talent builders return null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class TheFewBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    /// <summary>
    /// The Hard (−20) and Ordinary (+10) modifiers appear only in this text. Unlike point-granting
    /// drawbacks such as Tainted, no value or roll returned by this class represents them.
    /// </summary>
    protected override string? GetDrawbackBonus() => @"When a Squad from this regiment requests reinforcements(to replace fallen Comrades), it must make a Hard (–20) Logistics Test if most of the regiment is actively deployed or an Ordinary (+10) Logistics Test if a significant portion of the regiment is not currently in the field (these Tests already include situational modifiers except those added at the GM’s discretion). If it fails, the regiment simply has no reinforcements it can spare for the Squad, and its members must soldier on until its members can put in another request for troop support.";

    protected override string GetStepName() => @"The Few";
}
