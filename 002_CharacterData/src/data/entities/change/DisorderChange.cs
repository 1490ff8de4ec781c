/*
 * Severity delta of one disorder, comparing a new disorder with the old character's disorder of
 * the same name.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces.disorder;
using System.Linq;

namespace CharacterData.data.entities.change;

public class DisorderChange {
    public DisorderChange() { }

    public DisorderChange(ICharacterWithReadableDisorders<IDisorder> oldCharacter, IDisorder newDisorder) {
        Name = newDisorder.Name;

        SeverityChange = newDisorder.Severity;

        // Matching is by name. New Severity 2 against old 1 gives 1, and with no old match the
        // delta stays 2. SingleOrDefault throws if two old disorders share that name.
        var oldDisorder = oldCharacter.Disorders.SingleOrDefault(od => od.Name == newDisorder.Name);
        if (oldDisorder != null) {
            SeverityChange -= oldDisorder.Severity;
        }
    }

    public string Name { get; set; }

    public int SeverityChange { get; set; }
}
