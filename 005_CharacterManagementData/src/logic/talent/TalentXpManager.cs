/*
 * Rates a talent against a character's aptitudes. The three colour checks and the XP cost all
 * start from whether the character has the talent's first and second aptitudes, which are looked
 * up by id through the requirements data source. The cost falls as more aptitudes match and rises
 * with tier.
 */
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic.common;

namespace CharacterManagementData.logic.talent;

public class TalentXpManager
{
    /// <summary>
    /// Costs per tier, indexed by Tier - 1, so only tiers 1 to 3 have entries.
    /// </summary>
    private static readonly int[] ZeroAptitudeCharacteristicXpValues = { 600, 900, 1200 };
    private static readonly int[] OneAptitudeCharacteristicXpValues = { 300, 450, 600 };
    private static readonly int[] TwoAptitudesCharacteristicXpValues = { 200, 300, 400 };

    public static bool IsRed(
        ITalentWithAptitudes talent,
        IRequirementsDataSource requirementsDataSource)
    {
        // Each check builds fresh presence info, so calling two of them looks the aptitudes up
        // twice.
        return GetAptitudesPresenceInfo(talent, requirementsDataSource)
            .AreNonePresent;
    }

    public static bool IsYellow(
        ITalentWithAptitudes talent,
        IRequirementsDataSource requirementsDataSource)
    {
        return GetAptitudesPresenceInfo(talent, requirementsDataSource)
            .IsExactlyOnePresent;
    }

    public static bool IsGreen(
        ITalentWithAptitudes talent,
        IRequirementsDataSource requirementsDataSource)
    {
        return GetAptitudesPresenceInfo(talent, requirementsDataSource)
            .AreBothPresent;
    }

    public static int GetXp(
        ITalentWithAptitudes talent,
        IRequirementsDataSource requirementsDataSource)
    {
        TwoAptitudesPresenceInfo
            aptitudesPresenceInfo = GetAptitudesPresenceInfo(talent,
                requirementsDataSource);
        // A tier outside 1 to 3 gives an index outside the arrays and throws. Example: tier 2 with
        // one matching aptitude gives index 1, so the cost is 450 XP.
        int index = talent.Tier - 1;
        // Both is checked before any, because a pair with both present also counts as any present.
        if (aptitudesPresenceInfo.AreBothPresent)
        {
            return TwoAptitudesCharacteristicXpValues[index];
        }

        if (aptitudesPresenceInfo.IsAnyPresent)
        {
            return OneAptitudeCharacteristicXpValues[index];
        }

        return ZeroAptitudeCharacteristicXpValues[index];
    }

    protected static TwoAptitudesPresenceInfo GetAptitudesPresenceInfo(
        ITalentWithAptitudes talent,
        IRequirementsDataSource requirementsDataSource)
    {
        return new TwoAptitudesPresenceInfo(
            IsAptitudePresent(talent.FirstAptitude?.Id, requirementsDataSource),
            IsAptitudePresent(talent.SecondAptitude?.Id, requirementsDataSource));
    }

    protected static bool IsAptitudePresent(long? id,
        IRequirementsDataSource requirementsDataSource)
    {
        // A talent with no first or second aptitude gives a null id, which counts as not present;
        // so does an id the character does not have.
        return id.HasValue &&
               requirementsDataSource.Character.GetAptitudeById(id.Value) !=
               null;
    }
}
