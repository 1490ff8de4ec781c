/*
 * Creation points source that also provides the control used to choose the points.
 */
using System.Windows.Forms;

namespace WH40kCharacterManager.gui.common.points;

public interface ICreationPointsGuiManagerWithChoice : ICreationPointsGuiManager
{
    Control PointsControl { get; }
}
