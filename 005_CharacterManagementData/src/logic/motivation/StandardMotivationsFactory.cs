/*
 * Builds the full list of standard motivations once and hands out that same list on every later
 * GetSteps call. Each entry comes from a fresh builder whose GetStep result is stored, so the
 * builders themselves are not kept.
 */
using System.Collections.Generic;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.motivation;

public sealed class StandardMotivationsFactory : ICreationStepFactory {
	private IReadOnlyList<CommonCreationStepChoicesSet> _motivations;

	public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps() {
		// The null check makes preparation lazy: nothing is built until the first GetSteps call.
		if (_motivations == null) {
			_motivations = PrepareMotivations();
		}

		return _motivations;
	}

	private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareMotivations() {
		// Nineteen builders in a fixed order; this order is the order callers receive the steps
		// in.
		return [
			new BeneficenceBuilder().GetStep(),
			new CreedBuilder().GetStep(),
			new DutyBuilder().GetStep(),
			new EnduranceBuilder().GetStep(),
			new EnemyInAscendenceBuilder().GetStep(),
			new FortuneBuilder().GetStep(),
			new HauntedByThyOwnSinsBuilder().GetStep(),
			new KnowledgeIsLifeBuilder().GetStep(),
			new KnowledgeIsPowerBuilder().GetStep(),
			new KnowThyFoeBuilder().GetStep(),
			new LoyaltyBuilder().GetStep(),
			new NewHorizonsBuilder().GetStep(),
			new NoJoyUnexploredBuilder().GetStep(),
			new PrestigeBuilder().GetStep(),
			new PrideBuilder().GetStep(),
			new RenownBuilder().GetStep(),
			new TheThrillOfWarBuilder().GetStep(),
			new TormentedBuilder().GetStep(),
			new VengeanceBuilder().GetStep()
		];
	}
}
