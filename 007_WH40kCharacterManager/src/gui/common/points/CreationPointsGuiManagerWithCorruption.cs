/*
 * Routes all generated points to corruption and none to insanity, calling the generator for the
 * corruption value.
 */
using CharacterManagementData.logic.points.generation;

namespace WH40kCharacterManager.gui.common.points;

public sealed class CreationPointsGuiManagerWithCorruption : NonEmptyCreationPointsGuiManager
{
	public CreationPointsGuiManagerWithCorruption(ICreationPointsGenerator pointsGenerator) : base(
		pointsGenerator)
	{ }

	public override int GetCorruptionPoints() => GetPointsAmount();

	public override int GetInsanityPoints() => 0;
}
