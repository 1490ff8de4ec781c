/*
 * Answers questions about one standalone power against a single requirements data source.
 * Ownership is looked up by the power's name through the power adapter. Requirement checks are
 * delegated to the power itself, and a discipline match compares the power's discipline with a
 * given one.
 */
using CharacterManagementData.data.dto.power;

namespace WH40kCharacterManager.logic.power;

public sealed class PowerManager(CharacterManagementData.logic.IRequirementsDataSource requirementsDataSource)
{
    private readonly CharacterManagementData.logic.IRequirementsDataSource _requirementsDataSource = requirementsDataSource;

    public bool IsBought(StandalonePower powerToCheck)
    {
        var foundPower = _requirementsDataSource.PowerAdapter.GetCharacterPowerByName(powerToCheck.Name);
        // A missing entry and a count of zero both mean not bought; IsNotBought below makes the
        // same test inverted.
        return foundPower is not null && foundPower.HowMany > 0;
    }

    public bool IsNotBought(StandalonePower powerToCheck)
    {
        var foundPower = _requirementsDataSource.PowerAdapter.GetCharacterPowerByName(powerToCheck.Name);
        return foundPower is null || foundPower.HowMany == 0;
    }

    public bool MeetsRequirements(StandalonePower powerToCheck)
    {
        return powerToCheck.CheckRequirements(_requirementsDataSource);
    }

    public bool DoesNotMeetRequirements(StandalonePower powerToCheck)
    {
        return !powerToCheck.CheckRequirements(_requirementsDataSource);
    }

    public static bool CheckIfDisciplineMatch(StandalonePower powerToCheck, string discipline)
    {
        // Equals is called on the discipline argument, so passing null throws.
        return discipline.Equals(powerToCheck.Discipline);
    }
}
