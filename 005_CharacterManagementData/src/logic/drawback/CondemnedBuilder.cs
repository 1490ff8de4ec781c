/*
 * Defines the Condemned drawback step by its name and descriptive bonus text; all three talent
 * builders return null instead of a sequence of talents.
 */
using CharacterManagementData.data.dto.choiceResult;

namespace CharacterManagementData.logic.drawback;

public class CondemnedBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    /// <summary>
    /// Only prose; nothing in this class acts on it.
    /// </summary>
    protected override string GetDrawbackBonus()
        => "The regiment is a penal legion, fighting to earn forgiveness for its crimes. Its members are treated as expendable by other Imperial forces and are given the most dangerous duties.";

    protected override string GetStepName() => "Condemned";
}
