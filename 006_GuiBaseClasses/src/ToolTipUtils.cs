/*
 * Builds the balloon tooltip used for descriptions and word-wraps description text into short
 * lines, keeping the line breaks the text already has.
 */
using System.Text;
using System.Windows.Forms;

namespace GuiBaseClasses;

public static class ToolTipUtils
{
    private const int MaxLineLength = 100;

    /// <summary>
    /// AutoPopDelay is in milliseconds, so the balloon stays up for 30 seconds.
    /// </summary>
    public static ToolTip GetDescriptionToolTip() => new()
    {
        ToolTipIcon = ToolTipIcon.Info,
        IsBalloon = true,
        ShowAlways = true,
        AutoPopDelay = 30000
    };

    /// <summary>Breaks a long description into lines of at most <see cref="MaxLineLength"/> characters.</summary>
    public static string PrepareToolTipText(string? text)
    {
        var result = new StringBuilder();
        // CRLF is turned into LF first, so one split on '\n' keeps the text's own line breaks. A
        // null text becomes empty.
        foreach (var paragraph in (text ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
        {
            var lineLength = 0;
            // Empty pieces from repeated spaces are dropped, so a run of spaces collapses to one.
            foreach (var word in paragraph.Split(' ').Where(w => w.Length > 0))
            {
                // A word wraps only when the line already holds something. For example, at 95
                // characters a 5-letter word needs 95+5+1=101, which is over 100, so it starts a
                // new line. A single word longer than 100 stays whole.
                if (lineLength > 0 && lineLength + word.Length + 1 > MaxLineLength)
                {
                    result.AppendLine();
                    lineLength = 0;
                }
                else if (lineLength > 0)
                {
                    result.Append(' ');
                    lineLength++;
                }

                result.Append(word);
                lineLength += word.Length;
            }

            result.AppendLine();
        }

        // TrimEnd drops the line break added after the last paragraph.
        return result.ToString().TrimEnd();
    }
}
