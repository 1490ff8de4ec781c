/*
 * Defines the Scarred by Loss drawback, which adds an Insanity points roll on top of its name and
 * rules text. All talent sources are null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class ScarredByLossBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    protected override string? GetDrawbackBonus() =>
        @"Any time that a member of this regiment fails a Willpower-based Test by three or more Degrees of Failure, he becomes lost in traumatic recollection, and is Stunned until the end of his next Turn.";

    /// <summary>
    /// Sealed, so subclasses cannot change the roll. The INSANITY type with a D10 roll matches the
    /// 1d10 stated by GetDrawbackAdditionalText.
    /// </summary>
    protected sealed override CreationPointsData BuildCreationPointsData() =>
        new(PointsChoiceType.INSANITY, 0, RollType.D10);

    protected override string GetStepName() => @"Scarred by Loss";
    
    /// <summary>
    /// This player-facing text must stay in step with the roll type above if either changes.
    /// </summary>
    protected override string GetDrawbackAdditionalText() => "You gain 1d10 Insanity Points";
}
