namespace WH40kCharacterManager.gui.characterCreation.config;

/// <summary>The sections a standard creation panel shows for one stage.</summary>
public sealed record StandardCreationPanelConfig(IReadOnlyCollection<CreationSection> Sections);
