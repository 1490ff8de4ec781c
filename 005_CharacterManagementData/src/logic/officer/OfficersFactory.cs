/*
 * Supplies the officer creation steps. Nine builders are created once, each asked for its step,
 * and the list is cached read-only, so later calls return the same list.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.officer
{
    public sealed class OfficersFactory : ICreationStepFactory
    {
        /// <summary>
        /// Stays null until the first GetSteps call fills it.
        /// </summary>
        private IReadOnlyList<CommonCreationStepChoicesSet>? _officers;

        public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        {
            // This check is not locked, so two threads calling it for the first time could each
            // build the list.
            if (_officers == null)
                _officers = PrepareOfficers();
            return _officers;
        }

        private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareOfficers()
        {
            // The steps come back in this fixed order.
            return (new CommonCreationStepChoicesSet[]
                    {
                    new BiliousBuilder().GetStep(),
                    new CholericBuilder().GetStep(),
                    new CircumspectBuilder().GetStep(),
                    new FixedBuilder().GetStep(),
                    new MaverickBuilder().GetStep(),
                    new MelancholicBuilder().GetStep(),
                    new PhlegmaticBuilder().GetStep(),
                    new SanguineBuilder().GetStep(),
                    new SupineBuilder().GetStep(),
                    }).ToList().AsReadOnly();
        }
    }
}
