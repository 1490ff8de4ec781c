/*
 * Defines the Warp-Delayed drawback: rules text on Logistics doubles and Mission Complications,
 * plus a smaller Insanity points roll than Scarred by Loss. No talents are supplied.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class WarpDelayedBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    protected override string? GetDrawbackBonus() =>
        @"Whenever a unit from this regiment rolls doubles on a Logistics Test, the Test counts as failed, even if the score would normally have been successful, as the Departmento Munitorum denies the request from a nonexistent regiment or freezes it in bureaucratic tape. In addition, the GM should include additional Mission Complications in most missions to represent the confusion caused by the regiment’s unusual status.";

    /// <summary>
    /// Uses D5 rather than the D10 of ScarredByLossBuilder, while keeping the INSANITY type and the
    /// same 0 second argument. It is sealed against change in subclasses.
    /// </summary>
    protected sealed override CreationPointsData BuildCreationPointsData() =>
        new(PointsChoiceType.INSANITY, 0, RollType.D5);

    protected override string GetStepName() => @"Warp-Delayed";
    
    /// <summary>
    /// States the 1d5 roll to the player, so it must change together with the D5 roll type above.
    /// </summary>
    protected override string GetDrawbackAdditionalText() => "You gain 1d5 Insanity Points";
}
