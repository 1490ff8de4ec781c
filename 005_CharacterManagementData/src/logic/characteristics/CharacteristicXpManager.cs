/*
 * Answers XP questions about characteristic advances for one character. It reports how many
 * upgrades the character's creation type allows. It also picks a cost table based on how many of a
 * characteristic's first two aptitudes the character owns. It only reads the character passed to
 * the constructor.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto;
using System;
using System.ComponentModel;
using System.Linq;

namespace CharacterManagementData.logic.characteristics;

public class CharacteristicXpManager
{
    /// <summary>
    /// Each cost table has five entries, one per upgrade, with the cost rising from the first
    /// upgrade to the last.
    /// </summary>
    private static int[] ZeroAptitudeCharacteristicXpValues = [500, 750, 1000, 1500, 2500];
    private static int[] OneAptitudeCharacteristicXpValues = [250, 500, 750, 1000, 1500];
    private static int[] TwoAptitudesCharacteristicXpValues = [100, 250, 500, 750, 1250];

    protected IReadOnlyCharacterBaseDataWithAptitudes<ITalentSet, ICharacterAptitude> Character { get; }

    public CharacteristicXpManager(IReadOnlyCharacterBaseDataWithAptitudes<ITalentSet, ICharacterAptitude> character) 
    {
        Character = character;
    }

    public int GetMaximumXpUpgrades()
    {
        var type = Character.CreationType;

        // Maps the CreationType string to an upgrade count: 4 for "OWObrivel" and "OWDefault", and
        // 5 for the other listed types. Any other string, including null, throws
        // InvalidEnumArgumentException.
        return type switch
        {
            "DH2Default" or "RT2Default" => 5,
            "DH2ObrivelDefault" => 5,
            "OWObrivel" => 4,
            "RT2Obrivel" => 5,
            "OWDefault" => 4,
            "DWObrivel" or "Borderhammer" => 5,
            _ => throw new InvalidEnumArgumentException("Invalid creation type: " + type),
        };
    }

    public int[] GetUpgradeXpCosts(IAdvanceWithThreeAptitudes characteristic)
    {
        // Only FirstAptitude and SecondAptitude are checked here, so a third aptitude does not
        // affect which table is chosen.
        var firstAptitudePresent = IsAptitudePresent(characteristic.FirstAptitude.Id);
        var secondAptitudePresent = IsAptitudePresent(characteristic.SecondAptitude.Id);

        // With both aptitudes owned the first upgrade costs 100, with one it costs 250, and with
        // neither it costs 500.
        if (firstAptitudePresent && secondAptitudePresent) return TwoAptitudesCharacteristicXpValues;
        if (firstAptitudePresent || secondAptitudePresent) return OneAptitudeCharacteristicXpValues;

        return ZeroAptitudeCharacteristicXpValues;
    }

    protected bool IsAptitudePresent(long? id)
    {
        // A null id counts as absent without querying the character; otherwise the aptitude is
        // present when GetAptitudeById returns non-null.
        return id.HasValue && Character.GetAptitudeById(id.Value) != null;
    }

    public bool ThirdAptitudeCanBeUsed()
    {
        // True when the character's talent set name is listed in TalentSet.CustomTalentSets.
        return TalentSet.CustomTalentSets.Contains(Character.TalentSet.Name);
    }
}
