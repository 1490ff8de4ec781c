/*
 * Defines the supported creation types with their stage sequences and offers two queries over
 * them. GetTagMatches lists, for each relevant stage, the steps matching a tag.
 * CheckAptitudesMatches passes aptitude checks to one shared CreationAptitudesHelper.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.creation.helpers;

public static class CreationChoicesHelper
{
	public static readonly IReadOnlyList<CreationTypeFullBaseData> SupportedCreationTypes =
	[
		new (CreationStage.Homeworld, 2, 3,
			CreationStage.Background, CreationStage.ObrivelBackground,
			CreationStage.Role,
			CreationStage.Divinations,
			CreationStage.Trials, CreationStage.ObrivelTrials),
		new (CreationStage.RtrHomeworld, 4, 5,
			CreationStage.OwSpeciality, CreationStage.Birthright, CreationStage.ObrivelBirthright,
			CreationStage.Divinations,
			CreationStage.Lure, CreationStage.ObrivelLure,
			CreationStage.Trials, CreationStage.ObrivelTrials),
		new (CreationStage.HwOnlyCareer, 19, CreationStage.Motivation, CreationStage.ObrivelMotivation),
		new (CreationStage.OriginOnlyCareer, 19, CreationStage.Origin),
		new (CreationStage.OfficerOnlyCareer, 19, CreationStage.Officer, CreationStage.RegimentalType, CreationStage.Training),
		new (CreationStage.RpgOnlyCareer, 19, CreationStage.Drawback),
		new (CreationStage.WorshipperOnlyCareer, 19),
		new (CreationStage.DeathwatchMarineOnlyCareer, 26, CreationStage.Chapter, CreationStage.DeathwatchSpeciality)
	];

	/// <summary>
	/// One instance serves every CheckAptitudesMatches call.
	/// </summary>
	private static readonly CreationAptitudesHelper AptitudesHelper = new();
	
	/// <summary>
	/// Stages skipped by GetTagMatches, which gives them no key in its result.
	/// </summary>
	private static readonly IReadOnlyList<CreationStage> UnimportantStages =
	[
		CreationStage.Age,
		CreationStage.GrandCount,
		CreationStage.Motivation,
		CreationStage.ObrivelBirthright,
		CreationStage.DeathwatchSpeciality
	];

	/// <summary>
	/// GetStepList runs when the dictionary is built, so a stage the factories reject throws here.
	/// The Where filter is deferred until each value is enumerated. A step matches on a
	/// case-insensitive substring of its Name or on a Tags entry equal to the tag. A stage with no
	/// matches still gets a key with an empty sequence. If Stages lists a stage twice, ToDictionary
	/// throws.
	/// </summary>
	public static IDictionary<CreationStage, IEnumerable<CommonCreationStepChoicesSet>>
		GetTagMatches(CreationTypeFullBaseData creationType, string tag)
	{
		var stages = creationType.Stages;

		var stagesToAsk = stages.Where(s => !UnimportantStages.Contains(s));

		var ret = stagesToAsk.ToDictionary(s => s, s => CreationStepFactory
			.GetStepList(new StandardAvailableStepChoicesRequest(s))
			.Where(step => step.Name.Contains(tag, System.StringComparison.InvariantCultureIgnoreCase) ||
			               step.Tags.Contains(tag))
		);

		return ret;
	}

	public static IReadOnlyCollection<IReadOnlyDictionary<CreationStage, string>>
		CheckAptitudesMatches(CreationHelpRequest<AptitudeType> aptitudeMatchesHelpRequest)
		=> AptitudesHelper.CheckMatches(aptitudeMatchesHelpRequest);
}
