/*
 * Defines the Traitors drawback: rules text on supply and Logistics, with Peer as its one
 * speciality talent. The choice and forced talents are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class TraitorsBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    /// <summary>
    /// Fetches Peer by name through CommonCreationStepBuilder with isBase true. The Logistics
    /// Rating of 0 and the −10 penalty exist only in the bonus text.
    /// </summary>
    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents()
    {
        yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Peer", isBase: true);
    }

    protected override string? GetDrawbackBonus() => @"This regiment cannot turn to the Departmento Munitorum for supplies. To represent the added difficulties of scrounging, stealing, or obtaining supplies through whatever treacherous organisation to which the regiment now belongs, the regiment begins with a Logistics Rating of 0 and suffers a –10 penalty to Logistics Tests. The GM may, at his discretion, modify this value to represent the resources of any group to which the regiment has sworn allegiance.";

    protected override string GetStepName() => @"Traitors";
}
