/*
 * Base of the talent upgrade states reached after setup; it keeps the talent for subclasses and
 * leaves the two change handlers to them.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.state.upgrade;

/// <summary>A state of a talent whose row is set up: it can't be initialized again.</summary>
public abstract class InitializedUpgradeState(ITalentWithXpCost<ICharacterTalentWithRequirements> talent) : ITalentUpgradeState
{
    protected ITalentWithXpCost<ICharacterTalentWithRequirements> Talent { get; } = talent;

    public abstract ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend);

    public abstract ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource);

    /// <summary>
    /// Setup runs once: a second call throws, naming the talent through its details.
    /// </summary>
    public ITalentUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ITalentWithXpCost<ICharacterTalentWithRequirements> talent)
        => throw new InvalidOperationException($"Upgrade state for talent {Talent.Details} is already initialized");
}
