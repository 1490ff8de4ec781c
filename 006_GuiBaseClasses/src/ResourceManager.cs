using System.Drawing;

namespace GuiBaseClasses;

public static class ResourceManager
{
    private const int IconSideLength = 16;

    private static Icon? _infoIcon;

    public static Font StandardFont { get; } = new("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point);

    /// <summary>The info icon image is not part of the sources: a blank (transparent) icon stands in for it.</summary>
    public static Icon InfoIcon
    {
        get
        {
            if (_infoIcon == null)
            {
                using var blank = new Bitmap(IconSideLength, IconSideLength);
                _infoIcon = Icon.FromHandle(blank.GetHicon());
            }

            return _infoIcon;
        }
    }
}
