/*
 * Builds the filter groups of the powers tab. The disciplines are gathered once in the constructor
 * from the character's elite advances. The bought and requirements filters are checked by a
 * PowerManager built over the same requirements data source. The iterator yields up to three
 * groups in a fixed order: disciplines, then bought or not, then requirements met or not.
 */
using System.Collections.Generic;
using CharacterData.data.dto;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.logic;
using CharacterManagementData.logic.elite;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering.groups.standard;
using GuiBaseClasses.model.filtering;
using WH40kCharacterManager.logic.power;

namespace WH40kCharacterManager.gui.power.factory;

/// <summary>Power filters: the disciplines the character's elite advances give, bought or not, requirements met or not.</summary>
public sealed class PowerFiltersSource : IStandardFiltersDefinitionSource<StandalonePower>
{
    private readonly IReadOnlyList<string> _disciplines;
    private readonly PowerManager _powerManager;

    public PowerFiltersSource(IReadOnlyList<EliteAdvanceData> eliteAdvances, IRequirementsDataSource requirementsDataSource,
        IPsykerAdvanceFactory psykerFactory)
    {
        // Each advance is created only to read its PowerFilters. Distinct keeps one copy of a
        // discipline that several advances give, so no filter appears twice.
        _disciplines = eliteAdvances
            .SelectMany(a => EliteAdvance.CreateNewAdvance(a.Type, requirementsDataSource, psykerFactory, false).PowerFilters)
            .Distinct().ToList();
        _powerManager = new PowerManager(requirementsDataSource);
    }

    public IEnumerable<IEnumerable<StandardFilterDefinition<StandalonePower>>> GetFilterGroupDefinitions()
    {
        // With no disciplines the group is skipped, so no empty group is yielded.
        if (_disciplines.Count > 0)
        {
            // Each filter's lambda captures its own discipline string and passes it to the static
            // discipline check.
            yield return _disciplines.Select(discipline => new StandardFilterDefinition<StandalonePower>(discipline,
                power => PowerManager.CheckIfDisciplineMatch(power, discipline)));
        }
        yield return
        [
            new StandardFilterDefinition<StandalonePower>("Bought", _powerManager.IsBought),
            new StandardFilterDefinition<StandalonePower>("Not bought", _powerManager.IsNotBought)
        ];
        yield return
        [
            new StandardFilterDefinition<StandalonePower>("Req. met", _powerManager.MeetsRequirements),
            new StandardFilterDefinition<StandalonePower>("Req. not met", _powerManager.DoesNotMeetRequirements)
        ];
    }
}
