/*
 * Defines the Tainted drawback: a Malignancy and Mutation penalty in text, plus a Corruption
 * points roll, with no talents supplied.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class TaintedBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;
    
    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    protected override string? GetDrawbackBonus() =>
        @"Characters from this regiment suffer an additional –10 penalty to Malignancy Tests and Tests to avoid gaining Mutations.";

    /// <summary>
    /// CORRUPTION with a D10 roll backs the "1d10 Corruption Points" line below. Like the other
    /// point-granting drawbacks, it is sealed against further overrides.
    /// </summary>
    protected sealed override CreationPointsData BuildCreationPointsData() =>
        new(PointsChoiceType.CORRUPTION, 0, RollType.D10);

    protected override string GetStepName() => @"Tainted";
    
    protected override string GetDrawbackAdditionalText() => "You gain 1d10 Corruption Points";
}
