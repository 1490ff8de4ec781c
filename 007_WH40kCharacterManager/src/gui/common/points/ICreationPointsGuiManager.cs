/*
 * Supplies the corruption and insanity point totals as ints.
 */
namespace WH40kCharacterManager.gui.common.points;

public interface ICreationPointsGuiManager
{
    int GetCorruptionPoints();
    int GetInsanityPoints();
}
