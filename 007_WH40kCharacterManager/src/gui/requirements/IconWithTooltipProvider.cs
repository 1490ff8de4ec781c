/*
 * Shows requirement status as an ErrorProvider icon at the top right of a control, with the
 * requirements text as its tooltip. The constructor sets the text at once, so the icon shows
 * before any handler runs. Met switches to the info icon, not met to a 16×16 error icon, and
 * hidden clears the text, which removes the icon until the next met or not-met call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiBaseClasses;

namespace WH40kCharacterManager.gui.requirements;

public sealed class IconWithTooltipProvider : IRequirementsProvider
{
    private const int IconSquareSideLength = 16;
    /// <summary>
    /// Cached per thread; built lazily on the first not-met call on that thread from a fresh
    /// ErrorProvider's default icon, then reused.
    /// </summary>
    [ThreadStatic]
    private static Icon? _errorIcon;

    private readonly Control _controlToAttachRequirementsInfoTo;
    private readonly string _requirementsText;
    private readonly ErrorProvider _componentProvider = new()
    {
        BlinkStyle = ErrorBlinkStyle.NeverBlink,
    };

    public IconWithTooltipProvider(
        Control controlToAttachRequirementsInfoTo,
        string requirementsText
    )
    {
        _controlToAttachRequirementsInfoTo = controlToAttachRequirementsInfoTo;
        _componentProvider.SetIconAlignment(
            controlToAttachRequirementsInfoTo,
            ErrorIconAlignment.TopRight
        );
        _requirementsText = requirementsText;
        _componentProvider.SetError(controlToAttachRequirementsInfoTo, requirementsText);
    }

    public void HandleRequirementsAreMet()
    {
        _componentProvider.SetError(_controlToAttachRequirementsInfoTo, _requirementsText);
        _componentProvider.Icon = ResourceManager.InfoIcon;
    }

    public void HandleRequirementsAreNotMet()
    {
        _componentProvider.SetError(_controlToAttachRequirementsInfoTo, _requirementsText);
        _componentProvider.Icon = _errorIcon ??= new Icon(
            new ErrorProvider().Icon, // the ErrorProvider default icon; Mono holds no "Error" resource under that name
            IconSquareSideLength,
            IconSquareSideLength
        );
    }

    public void HandleRequirementsShouldBeHidden()
    {
        // An empty error string makes ErrorProvider hide the icon; the stored text is kept for
        // later calls.
        _componentProvider.SetError(_controlToAttachRequirementsInfoTo, string.Empty);
    }
}
