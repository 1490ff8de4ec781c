/*
 * Exposes the number of traits and a read-only list of their summaries.
 */
namespace WH40kCharacterManager.data.dto.trait;

public interface ICharacterTraitSummarySource
{
    int TraitsCount { get; }

    IReadOnlyList<CharacterTraitSummary> GetTraitSummaries();
}
