/*
 * Reports zero corruption and zero insanity without any generator.
 */
namespace WH40kCharacterManager.gui.common.points;

public sealed class EmptyCreationPointsGuiManager : ICreationPointsGuiManager
{
	public int GetCorruptionPoints() => 0;

	public int GetInsanityPoints() => 0;
}
