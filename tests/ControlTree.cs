using System.Reflection;
using System.Windows.Forms;

namespace WH40kCharacterManager.Tests;

/// <summary>Finding and clicking the controls of panels and dialogs that are never shown.</summary>
internal static class ControlTree
{
    /// <summary>Every control under <paramref name="parent"/>, each before its own children.</summary>
    public static IEnumerable<Control> Descendants(Control parent)
        => parent.Controls.Cast<Control>().SelectMany(child => Descendants(child).Prepend(child));

    /// <summary>
    /// Searches all descendants by Name. Single throws unless exactly one control has that name.
    /// </summary>
    public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

    /// <summary>What a click does: the control's OnClick (PerformClick needs a shown form).</summary>
    public static void Click(Control control)
        => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(control, [EventArgs.Empty]);
}
