/*
 * Single entry point for a stage's step list. The two speciality stages use their own factories,
 * which apply ForbiddenSteps. SpaceMarine returns a fresh one-step list. All other stages go
 * through the abstract factory, whose GetSteps takes no arguments, so ForbiddenSteps is ignored
 * for them.
 */
using System.Collections.Generic;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.deathwatchSpeciality;
using CharacterManagementData.logic.speciality;

namespace CharacterManagementData.logic.creation.step.factory;

public static class CreationStepFactory
{
	/// <summary>
	/// These static factories are shared by every GetStepList call.
	/// </summary>
	private static readonly CreationStepAbstractFactory CreationStepAbstractFactory = new();
	private static readonly SpecialityListFactory OwSpecialityFactory = new();
	private static readonly SpecialitiesFactory DwSpecialityFactory = new();

	public static IReadOnlyList<CommonCreationStepChoicesSet> GetStepList(IAvailableStepChoicesRequest request)
		=> request.StageType switch
		{
			CreationStage.DeathwatchSpeciality => DwSpecialityFactory.GetSteps(request.ForbiddenSteps),
			CreationStage.OwSpeciality => OwSpecialityFactory.GetList(request.ForbiddenSteps),
			CreationStage.SpaceMarine => [ new SpaceMarineBasicsCreationStep() ],
			_ => CreationStepAbstractFactory.GetCreationStepFactory(request.StageType).GetSteps()
		};
}
