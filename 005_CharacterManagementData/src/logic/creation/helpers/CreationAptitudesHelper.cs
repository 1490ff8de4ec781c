/*
 * Checks whether a set of requested aptitudes can come out of a chain of creation steps.
 * GetDataSetsForStepSet builds every way of taking one aptitude from each choice group across all
 * steps and adds the forced aptitudes to each way. DoesAtLeastOneDataSetMatch then accepts the
 * chain if any such set either covers the requested aptitudes or lacks only characteristic-based
 * ones that fit into the slots left out of seven. The requested aptitudes come from the inherited
 * DataToMatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.creation.helpers;

public sealed class CreationAptitudesHelper : CreationStepsMatrixHandler<AptitudeType>
{
	/// <summary>
	/// Total aptitude slots from creation. A combination with N distinct aptitudes leaves 7 - N
	/// free slots. For example, 5 aptitudes leave 2, so up to two missing characteristic-based
	/// aptitudes still count as a match.
	/// </summary>
	private const int AptitudesCountFromCreation = 7;
	private static readonly AptitudeType[] CharacteristicBasedAptitudes = [
		AptitudeType.Weapon,
		AptitudeType.Fieldcraft,
		AptitudeType.Fellowship,
		AptitudeType.Command,
		AptitudeType.Intelligence,
		AptitudeType.Cunning,
		AptitudeType.Senses,
		AptitudeType.Willpower,
		AptitudeType.SocialAptitudes
	];

	protected override bool DoesAtLeastOneDataSetMatch(IEnumerable<IEnumerable<AptitudeType>> dataSets)
	{
		foreach (var dataSet in dataSets)
		{
			// Requested aptitudes absent from this combination. The query is lazy, so Any, Count
			// and All each re-evaluate it.
			var leftovers = DataToMatch.Where(d => !dataSet.Contains(d));

			if (!leftovers.Any())
				return true;

			// If a combination already holds more than seven aptitudes, the right side is negative
			// and only a full cover can match.
			if (leftovers.Count() <= AptitudesCountFromCreation - dataSet.Count() &&
			    leftovers.All(a => CharacteristicBasedAptitudes.Contains(a)))
				return true;
		}

		return false;
	}
	
	protected override bool DoesStepContainSearchedData(CommonCreationStepChoicesSet stage)
		=> stage.AptitudeManager.AreThereAnyElements();

	protected override IEnumerable<IEnumerable<AptitudeType>>
		GetDataSetsForStepSet(IEnumerable<CommonCreationStepChoicesSet> stepsSet)
	{
		var forcedAptitudes = stepsSet
			.SelectMany(s => s.AptitudeManager.ForcedElements)
			.Select(a => a.Type)
			.ToList();

		var aptitudeSets = GetChoiceAptitudeSetsForStepSet(stepsSet, Array.Empty<AptitudeType>());
		// Distinct stops a pick that repeats a forced aptitude from inflating the count used in
		// the slot arithmetic.
		return aptitudeSets.Select(set => set.Concat(forcedAptitudes).Distinct());
	}
	
	/// <summary>
	/// Recursive. It expands the first step's choice groups, prefixes each result with
	/// previousAptitudes, then recurses on the remaining steps. A step without choice groups passes
	/// previousAptitudes through unchanged. stepsSet must be non-empty because First throws
	/// otherwise. For example, step A with groups {W,F} and {C} and step B with group {S,Wi} yield
	/// 2*1*2 = 4 sets.
	/// </summary>
	private IEnumerable<IEnumerable<AptitudeType>> GetChoiceAptitudeSetsForStepSet(IEnumerable<CommonCreationStepChoicesSet> stepsSet,
		IEnumerable<AptitudeType> previousAptitudes)
	{
		var currentStep = stepsSet.First();
		var choiceSetsToHandle = currentStep.AptitudeManager.ChoiceElements
			.Select(a => a.Select(d => d.Type).ToArray())
			.ToList();
		var remainingSteps = new List<CommonCreationStepChoicesSet>();
		remainingSteps.AddRange(stepsSet);
		remainingSteps.Remove(currentStep);

		var ret = new List<IEnumerable<AptitudeType>>();

		if (choiceSetsToHandle.Any())
		{
			var currentSets = GetChoiceAptitudeSetsForSingleSet(choiceSetsToHandle, Array.Empty<AptitudeType>());
			ret.AddRange(currentSets.Select(set => previousAptitudes.Concat(set)));
		}
		else
		{
			ret.Add(previousAptitudes);
		}

		return remainingSteps.Count != 0
			? ret.SelectMany(set => GetChoiceAptitudeSetsForStepSet(remainingSteps, set))
			: ret;
	}

	/// <summary>
	/// Cartesian product of the choice groups, taking one aptitude per group in group order. An
	/// empty group yields no results, which empties the whole product.
	/// </summary>
	private IEnumerable<IEnumerable<AptitudeType>>
		GetChoiceAptitudeSetsForSingleSet(IEnumerable<AptitudeType[]> choiceSetsToHandle,
			IEnumerable<AptitudeType> previousAptitudes)
	{
		var currentSet = choiceSetsToHandle.First();
		var remainingSets = new List<AptitudeType[]>();
		remainingSets.AddRange(choiceSetsToHandle);
		// Arrays compare by reference, so this removes exactly the current group even if another
		// group has the same contents.
		remainingSets.Remove(currentSet);

		var ret = new List<IEnumerable<AptitudeType>>();

		foreach (var aptitude in currentSet)
		{
			var currentAptitudes = new List<AptitudeType>();
			currentAptitudes.AddRange(previousAptitudes);
			currentAptitudes.Add(aptitude);

			IEnumerable<AptitudeType> currentAptitudeSet = currentAptitudes.AsReadOnly();

			if (remainingSets.Count != 0)
				ret.AddRange(GetChoiceAptitudeSetsForSingleSet(remainingSets, currentAptitudeSet));
			else
				ret.Add(currentAptitudeSet);
		}

		return ret;
	}
}
