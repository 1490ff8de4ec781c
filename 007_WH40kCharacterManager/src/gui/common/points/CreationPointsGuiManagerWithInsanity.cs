/*
 * Routes all generated points to insanity and none to corruption, calling the generator for the
 * insanity value.
 */
using CharacterManagementData.logic.points.generation;

namespace WH40kCharacterManager.gui.common.points;

public sealed class CreationPointsGuiManagerWithInsanity : NonEmptyCreationPointsGuiManager
{
	public CreationPointsGuiManagerWithInsanity(ICreationPointsGenerator pointsGenerator) : base(pointsGenerator) { }

	public override int GetCorruptionPoints() => 0;

	public override int GetInsanityPoints() => GetPointsAmount();
}
