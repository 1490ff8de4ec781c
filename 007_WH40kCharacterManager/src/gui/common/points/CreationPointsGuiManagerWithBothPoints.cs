/*
 * Reports the generated amount as both corruption and insanity; each getter makes its own
 * generator call.
 */
using CharacterManagementData.logic.points.generation;

namespace WH40kCharacterManager.gui.common.points;

public sealed class CreationPointsGuiManagerWithBothPoints : NonEmptyCreationPointsGuiManager
{
	public CreationPointsGuiManagerWithBothPoints(ICreationPointsGenerator pointsGenerator) : base(pointsGenerator) { }

	public override int GetCorruptionPoints() => GetPointsAmount();

	public override int GetInsanityPoints() => GetPointsAmount();
}
