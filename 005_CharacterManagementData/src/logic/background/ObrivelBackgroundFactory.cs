/*
 * Assembles the list of background steps on the first GetSteps call and caches it in this factory
 * instance. Each background builder is constructed, asked for its step once, and then dropped.
 * Later calls return the same list object.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;
using System.Collections.Generic;

namespace CharacterManagementData.logic.background
{
    public sealed class ObrivelBackgroundFactory : ICreationStepFactory
    {
        /// <summary>
        /// Null until the first GetSteps call fills it; after that it is never reassigned.
        /// </summary>
        private IReadOnlyList<CommonCreationStepChoicesSet> _backgrounds;
        
        public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
        {
            // Lazy initialisation: PrepareBackgrounds runs only on the first call, so every step
            // is built at most once per factory.
            if (_backgrounds == null)
            {
                _backgrounds = PrepareBackgrounds();
            }

            return _backgrounds;
        }

        private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareBackgrounds()
        {
            // A plain array serves as the IReadOnlyList. Its order here is the order in which
            // callers receive the backgrounds.
            return new[]
            {
                new AdeptaSororitasBuilder().GetStep(),
                new ObrivelAdeptusAdministratumBuilder().GetStep(),
                new AdeptusArbitesBuilder().GetStep(),
                new AdeptusAstraTelepathicaBuilder().GetStep(),
                new ObrivelAdeptusMechanicusBuilder().GetStep(),
                new AdeptusMinistorumBuilder().GetStep(),
                new AverageCitizenBuilder().GetStep(),
                new ExorcisedBuilder().GetStep(),
                new HeretekBuilder().GetStep(),
                new ImperialGuardBuilder().GetStep(),
                new ImperialNavyBuilder().GetStep(),
                new MutantBuilder().GetStep(),
                new OutcastBuilder().GetStep(),
                new RogueTraderFleetBuilder().GetStep()
            };
        }
    }
}
