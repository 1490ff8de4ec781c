/*
 * Names three pale system colours as plain green, yellow and red shades.
 */
using System.Drawing;

namespace GuiBaseClasses;

public static class ColorUtils
{
    public static Color Green { get; } = Color.PaleGreen;
    public static Color Yellow { get; } = Color.LightYellow;
    public static Color Red { get; } = Color.MistyRose;
}
