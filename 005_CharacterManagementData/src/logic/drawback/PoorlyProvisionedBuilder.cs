/*
 * Defines the Poorly Provisioned regimental drawback as a name plus rules text. It returns null
 * for all three talent sources and does not override BuildCreationPointsData.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class PoorlyProvisionedBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    /// <summary>
    /// A verbatim string spanning two lines, so the line break before the last sentence is part of
    /// the value. The rule that it cannot be taken with Well-Provisioned is stated only here;
    /// nothing in this class checks for it.
    /// </summary>
    protected override string? GetDrawbackBonus() => @"Poorly provisioned units receive half the usual number of clips or charge packs for their main weapons and half the number of rations that their regiment rules would normally provide. If the regiment includes vehicles, its members suffer a –10 Penalty on all Logistics Tests made to acquire fuel, ammunition, and spare parts for their vehicles. If it is a Rough Rider regiment, its members suffer the same penalty to acquire materiel related to the care and feeding of their mounts. In addition, whenever a member of a Poorly Provisioned regiment successfully acquires equipment, the Game Master rolls 1d10; on a result of 4 or lower, the equipment that they receive is of Poor Craftsmanship, regardless of what its Craftsmanship would otherwise have been.
This Drawback cannot be taken by regiments with the Well-Provisioned Doctrine.";

    protected override string GetStepName() => @"Poorly Provisioned";
}
