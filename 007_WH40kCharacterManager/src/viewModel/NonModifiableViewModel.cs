/*
 * Gives the fixed-data panel values read from the current character on each access, so no values
 * are copied and none go stale. Only Fate is written back. When the change event manager reports
 * that character components may need refresh, this view model raises its own event so the panel
 * reads the values again.
 */
using CharacterData.data.dto.character;
using CharacterData.data.dto.creationStep;
using WH40kCharacterManager.data.dto.character;
using WH40kCharacterManager.data.dto.trait;
using WH40kCharacterManager.logic.character.change;

namespace WH40kCharacterManager.viewModel;

/// <summary>What the panel of the character's fixed data shows: XP spent, aptitudes, wounds, fate, traits, creation steps.</summary>
public sealed class NonModifiableViewModel
{
    private readonly Character _character;

    public event HandleComponentsMayNeedRefresh? PanelMayNeedRefreshRequested;

    public NonModifiableViewModel(Character character, ICharacterChangeEventManager characterChangeEventManager)
    {
        _character = character;
        // The trait summary source is built once, here, from this character's traits and the
        // character itself.
        CharacterTraitSummarySource = new CharacterTraitSummarySource(character.Traits, character);
        characterChangeEventManager.CharacterComponentsMayNeedRefresh += HandleCharacterComponentsMayNeedRefresh;
    }

    public int Fate
    {
        get => _character.Fate;
        set => _character.Fate = value;
    }

    public int XpSpent => _character.XpSpent;

    /// <summary>
    /// Example: aptitudes named Weapon Skill and Finesse give "Weapon Skill, Finesse"; a character
    /// with no aptitudes gives an empty string.
    /// </summary>
    public string CharacterAptitudesCommaSeparated => string.Join(", ", _character.Aptitudes.Select(a => a.Name));

    public ICharacterTraitSummarySource CharacterTraitSummarySource { get; }

    public IReadOnlyList<CreationStep> CreationSteps => _character.CreationSteps;

    /// <summary>
    /// Computed by the character on every call; the result is not cached.
    /// </summary>
    public int GetCharacterWounds() => _character.CalculateFullWounds();

    private void HandleCharacterComponentsMayNeedRefresh() => PanelMayNeedRefreshRequested?.Invoke();
}
