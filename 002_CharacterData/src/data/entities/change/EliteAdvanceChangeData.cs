using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;

namespace CharacterData.data.entities.change;

public class EliteAdvanceChangeData {
    public EliteAdvanceChangeData() { }

    public EliteAdvanceChangeData(ICharacterWithReadableEliteAdvanceData<IEliteAdvanceData> oldCharacter, IEliteAdvanceData newAdvance) {
        Name = newAdvance.Name;

        // A zero rating is stored as null, and a new advance keeps its full rating.
        RatingChange = newAdvance.Rating == 0 ? null : newAdvance.Rating;

        // Matched by Type, while Name is the value that gets stored.
        IEliteAdvanceData oldAdvance = oldCharacter.GetAdvanceByType(newAdvance.Type);

        // If the old advance was null, then this is a new advance.
        if (oldAdvance == null) {
            New = true;
            return;
        }

        // Otherwise the rating change is the new rating minus the old rating.
        if (oldAdvance.Rating != 0) {
            // Old rating 2 and new rating 5 give 3.
            RatingChange -= oldAdvance.Rating;
        }
    }

    public string Name { get; set; }

    public bool New { get; set; }

    public int? RatingChange { get; set; }
}
