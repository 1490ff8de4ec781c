/*
 * Defines the Tainted by the Warp birthright through BirthrightBuilderBase hooks. It sets a fixed
 * Additional text and yields one forced Teamwork aptitude. It returns creation-points data with a
 * corruption choice type and a two-d10 roll. Every choice list, forced skill list and forced
 * talent list is null, so the aptitude is this step's only granted item.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.birthright;

internal class TaintedByTheWarpBuilder : BirthrightBuilderBase
{
    protected override string GetStepName() => "Tainted by the Warp";

    /// <summary>
    /// Assigns to the inherited _stepToBuild field instead of returning a value. It therefore
    /// relies on that field being set before this hook runs.
    /// </summary>
    protected override void BuildAdditionalText() => _stepToBuild.Additional = "You gain Psyker Elite Advance and 2d10 Corruption Points";

    protected override IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes() => null;

    protected override IEnumerable<SkillBaseData[]>? BuildChoiceSkills() => null;

    protected override IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents() => null;

    protected override IEnumerable<AptitudeBaseData> BuildForcedAptitudes()
    {
        yield return new(AptitudeType.TEAMWORK);
    }

    protected override IEnumerable<SkillBaseData>? BuildForcedSkills() => null;

    protected override IEnumerable<TalentBaseData>? BuildForcedTalents() => null;
    
    /// <summary>
    /// Sealed, so no subclass can replace it. RollType.D10X2 corresponds to the 2d10 Corruption
    /// Points described in the Additional text.
    /// </summary>
    protected override sealed CreationPointsData BuildCreationPointsData() => new(PointsChoiceType.CORRUPTION, 0, RollType.D10X2);

    protected override IEnumerable<string>? BuildTags()
    {
	    yield return "warp";
	    yield return "chaos";
	    yield return "daemon";
	    yield return "daemons";
	    yield return "corruption";
	    yield return "corrupted";
	    yield return "psyker";
	    yield return "psychic";
    }
}
