using CharacterData.logic.talentSet;
using CharacterManagementData.io.aptitude;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.viewModel.talents;

/// <summary>The talents overview: the talent sets of the game database to choose from and the talents of the chosen one.</summary>
public sealed class TalentSetForOverviewChoiceViewModel
{
    private static readonly IReadOnlyList<string> TalentSetNames = ["DH2Default", "RT2Default", "ObrivelDefault", "OWDefault", "OWObrivel", "DWObrivel"];

    private readonly IAptitudeSource _aptitudeSource;
    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;

    public TalentSetForOverviewChoiceViewModel(IAptitudeSource aptitudeSource, IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider)
    {
        _aptitudeSource = aptitudeSource;
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
    }

    public IReadOnlyList<TalentSet> TalentSets { get; } = TalentSetNames.Select(TalentSet.ParseTalentSetName).ToList();

    /// <summary>The aptitudes the overview filters talents by.</summary>
    public IReadOnlyList<string> AptitudeNames => _aptitudeSource.GetAllAptitudes().Select(static a => a.Name).ToList();

    public Task<IReadOnlyCollection<StandaloneTalent>> GetTalentsAsync(TalentSet talentSet) =>
        _staticCharacterRelatedDataProvider.GetTalentsFromSetAsync(talentSet.Name);
}
