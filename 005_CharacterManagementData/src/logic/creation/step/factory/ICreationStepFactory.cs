/*
 * Returns a read-only list of common creation step choice sets.
 */
namespace CharacterManagementData.logic.creation.step.factory;

public interface ICreationStepFactory
{
	IReadOnlyList<CommonCreationStepChoicesSet> GetSteps();
}
