/*
 * Writes a registry key under ToolboxControlsInstaller that is named after the full name of the
 * attributed type's assembly. The key's default value is the given name, and it also holds the
 * assembly's code base and, optionally, a WPFControls flag. Unregister removes that key. Register
 * and Unregister both build the key name through one helper, so they address the same key.
 */
using System.Globalization;
using Microsoft.VisualStudio.Shell;

namespace GuiBaseClasses;

/// <summary>Registers the controls of this assembly with the Visual Studio Toolbox Controls Installer
/// (the attribute the Visual Studio "Toolbox Control" project template puts into a project).</summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
public sealed class ProvideToolboxControlAttribute : RegistrationAttribute
{
    private const string ToolboxControlsInstallerPath = "ToolboxControlsInstaller";

    public string Name { get; }
    public bool AreWpfControls { get; }

    public ProvideToolboxControlAttribute(string name, bool areWpfControls)
    {
        // A null name is rejected here, so Register never writes a null default value.
        Name = name ?? throw new ArgumentNullException(nameof(name));
        AreWpfControls = areWpfControls;
    }

    public override void Register(RegistrationContext context)
    {
        using var key = context.CreateKey(GetKeyName(context));
        key.SetValue(string.Empty, Name);
        key.SetValue("Codebase", context.CodeBase);
        if (AreWpfControls)
        {
            key.SetValue("WPFControls", "1");
        }
    }

    public override void Unregister(RegistrationContext context) => context.RemoveKey(GetKeyName(context));

    /// <summary>
    /// The relative key name is ToolboxControlsInstaller, a backslash, then the assembly's full
    /// display name. The invariant culture keeps the formatting independent of the machine's
    /// culture.
    /// </summary>
    private static string GetKeyName(RegistrationContext context) => string.Format(CultureInfo.InvariantCulture,
        "{0}\\{1}", ToolboxControlsInstallerPath, context.ComponentType.Assembly.FullName);
}
