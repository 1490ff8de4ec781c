/*
 * Turns a character change set's power changes into readable lines, one per change, by looking up
 * each changed power's name in the full power list from the data provider. IsEntryNecessary
 * reports whether the set has any power changes, and GetChangeDescriptionAsync reads that list
 * without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CharacterData.data.dto.power;
using CharacterData.data.entities.change;
using CharacterManagementData.data.dto.power;
using WH40kCharacterManager.io;

namespace WH40kCharacterManager.logic.changes.rules;

public sealed class PowerChangesDescriptionRule : IChangeDescriptionRule
{
    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;

    public PowerChangesDescriptionRule(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider)
    {
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
    }

    public async IAsyncEnumerable<string> GetChangeDescriptionAsync(CharacterChangeSet changeSet)
    {
        var powers = await _staticCharacterRelatedDataProvider.GetAllPowersAsync();

        foreach (var change in changeSet.PowerChanges!)
        {
            // Single throws if no power, or more than one, has the change's Id.
            yield return ShowSinglePowerChange(change, powers.Single(s => s.Id == change.Id));
        }
    }

    private static string ShowSinglePowerChange(ElementChange change, IPowerFullInfo power)
    {
        var changeResult = new StringBuilder(power.Name + " special advance ");
        // Zero or less reads as unbought, so a change of -2 gives "<name> special advance unbought
        // 2 time(s)" once Math.Abs drops the sign.
        changeResult.Append(change.ValueChange > 0 ? "bought" : "unbought");
        changeResult.Append($" {Math.Abs(change.ValueChange!.Value)} time(s)");

        return changeResult.ToString();
    }

    public bool IsEntryNecessary(CharacterChangeSet changeSet)
    {
        return changeSet.PowerChanges != null;
    }
}
