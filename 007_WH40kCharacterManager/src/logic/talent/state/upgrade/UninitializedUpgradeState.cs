/*
 * First talent upgrade state: Initialize picks the real starting state, and the two other handlers
 * throw, so Initialize has to be called before any count change or requirement update.
 */
using CharacterManagementData.logic;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent.events;

namespace WH40kCharacterManager.logic.talent.state.upgrade;

/// <summary>A talent's upgrade state before its row is set up (the talent counterpart of the powers' one): the first
/// state follows from whether the talent is multiple, bought, kept at a minimum, and meets its requirements and XP.</summary>
public sealed class UninitializedUpgradeState(ITalentUpgradeEventNotifier eventNotifier) : ITalentUpgradeState
{
    public ITalentUpgradeState Initialize(IRequirementsDataSource requirementsDataSource,
        ITalentWithXpCost<ICharacterTalentWithRequirements> talent)
    {
        bool requirementsAreMet = talent.Details.CheckRequirements(requirementsDataSource);
        // Talents taken several times go by requirements first, then by whether the XP left covers
        // one more purchase.
        if (talent.Details.IsMultiple)
        {
            if (!requirementsAreMet)
            {
                return new multiple.RequirementsNotMetState(talent, eventNotifier);
            }
            return requirementsDataSource.Character.XpToSpend >= talent.XpCost
                ? new multiple.UpgradePossibleState(talent, eventNotifier)
                : new multiple.NotEnoughXpState(talent, eventNotifier);
        }

        // For single talents the order matters: a required minimum wins over a bought count, so a
        // talent with minimum 1 and HowMany 1 ends here, not in UpgradeCanBeUnboughtState.
        if (talent.Details.MinimumHowMany > 0)
        {
            // Raised here because UpgradeCannotBeUnboughtState takes no notifier and raises
            // nothing itself.
            eventNotifier.NotifyTalentCannotBeUnbought();
            return new standard.UpgradeCannotBeUnboughtState(talent);
        }

        if (talent.Details.HowMany > 0)
        {
            return new standard.UpgradeCanBeUnboughtState(talent, eventNotifier);
        }

        // Only an unbought single talent reaches this check of requirements together with XP.
        return talent.CheckRequirementsWithXp(requirementsDataSource)
            ? new standard.UpgradePossibleState(talent, eventNotifier)
            : new standard.UpgradeImpossibleState(talent, eventNotifier);
    }

    public ITalentUpgradeState HandleTalentHowManyChanged(int xpToSpend)
        => throw new InvalidOperationException("Talent can't be bought in uninitialized state");

    public ITalentUpgradeState HandleRequirementsDataSourceUpdated(IRequirementsDataSource requirementsDataSource)
        => throw new InvalidOperationException("Requirements for a talent shouldn't be checked in uninitialized state");
}
