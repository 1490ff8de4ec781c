/*
 * Defines the Mistrusted regimental drawback for DrawbackBuilderBase: a step name and rules text,
 * with null for the choice, forced and speciality talents.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.drawback;

public class MistrustedBuilder : DrawbackBuilderBase
{
    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;

    protected override IEnumerable<TalentBaseData>? BuildSpecialityTalents() => null;

    /// <summary>
    /// Text only: the −10 Fellowship penalty and the 1d5 extra Degrees of Failure are not modelled
    /// by any value this class returns.
    /// </summary>
    protected override string? GetDrawbackBonus() => @"Members of this regiment suffer a –10 penalty to all Fellowship-based Skill Tests made when interacting with members of other Imperial Guard regiments, the Departmento Munitorum, and other officials both local and Imperial who would have likely heard of the regiment’s reputation. Additionally, its members add 1d5 additional Degrees of Failure to all failed Logistics and Commerce Tests.";

    protected override string GetStepName() => @"Mistrusted";
}
