/*
 * Supplies one character's change history to its view as labelled entries with detail lines, and
 * tells the view when that history may have changed. Loading goes from the history repository to
 * the descriptor, and the descriptor's key/value pairs become tuples. Refresh notices come from
 * the change event manager: the constructor subscribes to it and Dispose unsubscribes. Dispose
 * therefore has to be called when the view goes away, because the manager's event holds a
 * reference to this object.
 */
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.changes;
using WH40kCharacterManager.logic.character.change;

namespace WH40kCharacterManager.viewModel;

public sealed class ChangesHistoryViewModel : IDisposable
{
    private readonly long _characterId;
    private readonly ICharacterHistoryRepository _characterHistoryRepository;
    private readonly IChangesHistoryDescriptor _changesHistoryDescriptor;
    private readonly ICharacterChangeEventManager _characterChangeEventManager;

    public event HandleComponentsMayNeedRefresh? ChangesHistoryNeedsRefresh;

    public ChangesHistoryViewModel(long characterId,
                                   ICharacterHistoryRepository characterHistoryRepository,
                                   IChangesHistoryDescriptor changesHistoryDescriptor,
                                   ICharacterChangeEventManager characterChangeEventManager)
    {
        _characterId = characterId;
        _characterHistoryRepository = characterHistoryRepository;
        _changesHistoryDescriptor = changesHistoryDescriptor;
        _characterChangeEventManager = characterChangeEventManager;

        _characterChangeEventManager.ChangesHistoryMayNeedRefresh += HandleChangesHistoryMayNeedRefresh;
    }

    /// <summary>
    /// Each call reads the history from the repository again. Entries keep the order in which the
    /// descriptor's result enumerates them, with Key becoming EntryLabel and Value becoming
    /// EntryDetails.
    /// </summary>
    public async Task<IReadOnlyList<(string EntryLabel, IReadOnlyList<string> EntryDetails)>> GetHistoryChangesDescriptionAsync()
    {
        var changesHistory = await _characterHistoryRepository.GetCharacterChangesHistoryAsync(_characterId);
        var description = await _changesHistoryDescriptor.GetHistoryChangesDescriptionAsync(changesHistory);
        return description.Select(entry => (entry.Key, entry.Value)).ToList();
    }

    public void Dispose()
        => _characterChangeEventManager.ChangesHistoryMayNeedRefresh -= HandleChangesHistoryMayNeedRefresh;

    /// <summary>
    /// Relays the manager's notice without arguments; when no view listens, nothing is raised.
    /// </summary>
    private void HandleChangesHistoryMayNeedRefresh() => ChangesHistoryNeedsRefresh?.Invoke();
}
