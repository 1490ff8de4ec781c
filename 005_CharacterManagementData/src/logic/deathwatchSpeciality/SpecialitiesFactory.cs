/*
 * Builds the five speciality steps once on first use and hands them out, optionally without the
 * steps whose names are listed as forbidden.
 */
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.deathwatchSpeciality
{
	public sealed class SpecialitiesFactory
	{
		IReadOnlyList<CommonCreationStepChoicesSet>? _specialities;

		public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps(params string[] forbiddenSteps)
		{
			// Built lazily and then reused by every later call on this instance.
			_specialities ??= PrepareSpecialities();

			if (forbiddenSteps.Length == 0)
			{
				// With no names given, the cached list itself is returned in builder order.
				return _specialities;
			}

			// Filtering gives a new list sorted by name, e.g. forbidding "Tactical Marine" leaves
			// four steps.
			return _specialities.Where(s => !forbiddenSteps.Contains(s.Name)).OrderBy(s => s.Name).ToList();
		}

		static IReadOnlyList<CommonCreationStepChoicesSet> PrepareSpecialities()
		{
			return
			[
				new ApothecaryBuilder().GetStep(),
				new AssaultMarineBuilder().GetStep(),
				new DevastatorMarineBuilder().GetStep(),
				new TacticalMarineBuilder().GetStep(),
				new TechmarineBuilder().GetStep(),
			];
		}
	}
}
