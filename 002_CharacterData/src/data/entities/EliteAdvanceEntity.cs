/*
 * Stores an elite advance a character holds, with its current and initial rating, an active flag
 * and an optional threshold.
 */
namespace CharacterData.data.entities;
public class EliteAdvanceEntity : EntityWithIdAndExternalId
{
    private EliteAdvanceEntity() {}

    public long characterId { get; private set; }
    public string name { get; private set; }
    public int rating { get; private set; }
    public int initialRating { get; private set; }
    public bool active { get; private set; }
    /// <summary>
    /// Nullable, so null means no threshold is set.
    /// </summary>
    public int? threshold { get; private set; } 
    public CharacterEntity Character { get; private set; }
}
