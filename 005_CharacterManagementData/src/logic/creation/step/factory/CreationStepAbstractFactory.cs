/*
 * Maps each creation stage to a new factory that produces that stage's steps. Any stage without a
 * mapping throws.
 */
using System;
using CharacterData.data.enums;
using CharacterManagementData.logic.background;
using CharacterManagementData.logic.birthright;
using CharacterManagementData.logic.career;
using CharacterManagementData.logic.chapter;
using CharacterManagementData.logic.divinations;
using CharacterManagementData.logic.drawback;
using CharacterManagementData.logic.homeworld.dh2;
using CharacterManagementData.logic.homeworld.rt2;
using CharacterManagementData.logic.lure;
using CharacterManagementData.logic.motivation;
using CharacterManagementData.logic.officer;
using CharacterManagementData.logic.origin;
using CharacterManagementData.logic.regimentType;
using CharacterManagementData.logic.role;
using CharacterManagementData.logic.training;
using CharacterManagementData.logic.trials;

namespace CharacterManagementData.logic.creation.step.factory;

public sealed class CreationStepAbstractFactory : ICreationStepAbstractFactory
{
	/// <summary>
	/// Each call builds a new factory, and nothing is cached. Standard and Obrivel variants of a
	/// stage map to separate factories, and homeworld stages are split further by Dh2 and Rt2.
	/// DeathwatchSpeciality, OwSpeciality and SpaceMarine are resolved in CreationStepFactory
	/// before this is reached. Any other unlisted stage falls to the default arm, which throws
	/// ArgumentException naming the stage.
	/// </summary>
	public ICreationStepFactory GetCreationStepFactory(CreationStage creationStage)
		=> creationStage switch
		{
			CreationStage.HomeworldDh2 => new StandardDh2HomeworldsFactory(),
			CreationStage.HomeworldObrivelDh2 => new ObrivelDh2HomeworldsFactory(),
			CreationStage.HomeworldRt2 => new StandardRt2HomeworldsFactory(),
			CreationStage.HomeworldObrivelRt2 => new ObrivelRt2HomeworldsFactory(),
			CreationStage.Background => new StandardBackgroundFactory(),
			CreationStage.ObrivelBackground => new ObrivelBackgroundFactory(),
			CreationStage.Role => new RolesFactory(),
			CreationStage.Divinations => new DivinationsFactory(),
			CreationStage.Birthright => new StandardBirthrightsFactory(),
			CreationStage.ObrivelBirthright => new ObrivelBirthrightsFactory(),
			CreationStage.Lure => new StandardLuresFactory(),
			CreationStage.ObrivelLure => new ObrivelLuresFactory(),
			CreationStage.Trials => new StandardTrialsFactory(),
			CreationStage.ObrivelTrials => new ObrivelTrialsFactory(),
			CreationStage.Motivation => new StandardMotivationsFactory(),
			CreationStage.ObrivelMotivation => new ObrivelMotivationsFactory(),
			CreationStage.Career => new CareersFactory(),
			CreationStage.Origin => new OriginsFactory(),
			CreationStage.Officer => new OfficersFactory(),
			CreationStage.RegimentalType => new RegimentTypesFactory(),
			CreationStage.Training => new TrainingsFactory(),
			CreationStage.Drawback => new DrawbacksFactory(),
			CreationStage.Chapter => new ChaptersFactory(),
			_ => throw new ArgumentException($"Wrong stage: {creationStage}", nameof(creationStage))
		};
}
