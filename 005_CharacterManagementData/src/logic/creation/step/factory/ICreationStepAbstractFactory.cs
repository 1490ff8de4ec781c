/*
 * Returns the creation step factory for a given creation stage.
 */
using CharacterData.data.enums;

namespace CharacterManagementData.logic.creation.step.factory;

public interface ICreationStepAbstractFactory
{
	ICreationStepFactory GetCreationStepFactory(CreationStage creationStage);
}
