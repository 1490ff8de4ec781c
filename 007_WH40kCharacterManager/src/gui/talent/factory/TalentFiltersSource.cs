/*
 * Supplies the talent list's filter groups. GetFilterGroupDefinitions lazily yields three groups
 * in a fixed order: colour, bought state, then requirements. Each group yields labelled
 * definitions whose filters wrap a check method of one shared TalentXpManager, which the
 * constructor builds from the requirements data source. Because all four methods are iterators,
 * each enumeration creates fresh definition and filter objects.
 */
using System.Collections.Generic;
using CharacterManagementData.logic;
using GuiBaseClasses.filtering.factory;
using GuiBaseClasses.logic.filtering.groups.standard;
using GuiBaseClasses.model.filtering;
using WH40kCharacterManager.data.dto.talent;
using WH40kCharacterManager.logic.talent;

namespace WH40kCharacterManager.gui.talent.factory
{
    public sealed class TalentFiltersSource : IStandardFiltersDefinitionSource<ITalentWithRequirementsAndAptitudes>
    {
        /// <summary>
        /// All seven filters share this instance, because its check methods are passed as method
        /// groups that call back into it.
        /// </summary>
        private readonly TalentXpManager _xpManager;

        public TalentFiltersSource(IRequirementsDataSource requirementsDataSource)
        {
            _xpManager = new TalentXpManager(requirementsDataSource);
        }

        public IEnumerable<IEnumerable<StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>>>
            GetFilterGroupDefinitions()
        {
            // The order of these yields is the order in which consumers receive the groups.
            yield return GetColorFilterGroup();
            yield return GetBoughtFilterGroup();
            yield return GetRequirementsFilterGroup();
        }

        private IEnumerable<StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>>
            GetColorFilterGroup()
        {
            // Each of the three labels binds one colour check. Whether a talent can pass several
            // of them depends on the manager's checks, not on this code.
            yield return new StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>(
                "Green",
                new CheckStandardFilter<ITalentWithRequirementsAndAptitudes>(_xpManager.IsGreen)
            );
            yield return new StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>(
                "Yellow",
                new CheckStandardFilter<ITalentWithRequirementsAndAptitudes>(_xpManager.IsYellow)
            );
            yield return new StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>(
                "Red",
                new CheckStandardFilter<ITalentWithRequirementsAndAptitudes>(_xpManager.IsRed)
            );
        }

        private IEnumerable<StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>>
            GetBoughtFilterGroup()
        {
            // "Bought" and "Not bought" use two separate manager methods rather than one check and
            // its negation.
            yield return new StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>(
                "Bought",
                new CheckStandardFilter<ITalentWithRequirementsAndAptitudes>(_xpManager.IsBought)
            );
            yield return new StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>(
                "Not bought",
                new CheckStandardFilter<ITalentWithRequirementsAndAptitudes>(
                    _xpManager.IsNotBought
                )
            );
        }

        private IEnumerable<StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>>
            GetRequirementsFilterGroup()
        {
            // The requirements pair follows the same pattern, with a distinct manager method for
            // each label.
            yield return new StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>(
                "Req. met",
                new CheckStandardFilter<ITalentWithRequirementsAndAptitudes>(
                    _xpManager.MeetsRequirements
                )
            );
            yield return new StandardFilterDefinition<ITalentWithRequirementsAndAptitudes>(
                "Req. not met",
                new CheckStandardFilter<ITalentWithRequirementsAndAptitudes>(
                    _xpManager.DoesNotMeetRequirements
                )
            );
        }
    }
}
