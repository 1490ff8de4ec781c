/*
 * Single-talent state for a talent held at a minimum: requirement updates keep it, and any count
 * change throws, so callers must not change the count.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.state.upgrade.standard;

/// <summary>A talent the character has to keep (its minimum is above zero).</summary>
public sealed class UpgradeCannotBeUnboughtState(ITalentWithXpCost<ICharacterTalentWithRequirements> talent)
    : InitializedUpgradeState(talent)
{
    public override ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend)
        => throw new InvalidOperationException($"Talent {Talent.Details} can't be unbought");

    public override ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource) => this;
}
