/*
 * Base for the points managers that hold a generator; subclasses decide which getters return
 * GetPointsAmount and which return 0.
 */
using CharacterManagementData.logic.points.generation;

namespace WH40kCharacterManager.gui.common.points;

public abstract class NonEmptyCreationPointsGuiManager : ICreationPointsGuiManager
{
	private readonly ICreationPointsGenerator _pointsGenerator;

	protected NonEmptyCreationPointsGuiManager(ICreationPointsGenerator pointsGenerator)
	{
		_pointsGenerator = pointsGenerator;
	}

	public abstract int GetCorruptionPoints();

	public abstract int GetInsanityPoints();

	/// <summary>
	/// Each call asks the generator again rather than caching a value.
	/// </summary>
	protected int GetPointsAmount() => _pointsGenerator.GetPointsAmount();
}
