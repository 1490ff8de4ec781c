using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade;

/// <summary>A talent as a player buys it: it can be bought while its requirements and the XP allow it, a single talent
/// only once, and what was bought before the last save can't be given back.</summary>
public sealed class StandardUpgradeState(ITalentUpgradeEventNotifier eventNotifier) : ITalentUpgradeState
{
    private readonly ITalentUpgradeEventNotifier _eventNotifier = eventNotifier;
    private ITalentWithXpCost<ICharacterTalentWithRequirements> _talent = null!;
    private IRequirementsDataSource _requirementsDataSource = null!;

    public ITalentUpgradeState Initialize(IRequirementsDataSource requirementsDataSource, ITalentWithXpCost<ICharacterTalentWithRequirements> talent)
    {
        _talent = talent;
        return HandleRequirementsDataSourceUpdated(requirementsDataSource);
    }

    public ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
    {
        _requirementsDataSource = requirementsDataSource;
        return HandleTalentHowManyChanged(requirementsDataSource.Character.XpToSpend);
    }

    public ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend)
    {
        ICharacterTalentWithRequirements talent = _talent.Details;
        if (talent.HowMany > 0 && talent.HowMany <= talent.MinimumHowMany)
            _eventNotifier.NotifyTalentCannotBeUnbought();

        if (!talent.IsMultiple && talent.HowMany > 0)
            _eventNotifier.NotifyNoMoreUpgradesAvailable();
        else if (_talent.CheckRequirementsWithXp(_requirementsDataSource, ((CharacterData.data.IElementWithSpeciality)talent).Speciality))
            _eventNotifier.NotifyRequirementsAreMet();
        else
            _eventNotifier.NotifyRequirementsAreNotMet();
        return this;
    }
}
