/*
 * Turns a character's traits and talents into the text entries of one combined PDF section. It
 * hands them to the PdfSectionManager base along with the warning handler, line length, line count
 * and talent-sorting flag it was built with. Traits come first, each shown as its name plus the
 * value it calculates against the character when there is one. Talents follow, only those held at
 * least once, each with its speciality and copy count.
 */
using System.Text;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;

namespace CharacterDataPdfCreation.pdf;

public sealed class PdfTalentAndTraitsManager : PdfSectionManager<IReadOnlyCharacterWithNamesTalentsAndTraits<IReadOnlyCharacterCharacteristic, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName>>
{
    public PdfTalentAndTraitsManager(
        handlers.IWarningAndErrorHandler warningHandler,
        IReadOnlyCharacterWithNamesTalentsAndTraits<IReadOnlyCharacterCharacteristic, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName> character,
        int maxLength,
        int maxLineNumber,
        bool sortTalentsByName)
        : base(warningHandler, character, maxLength, maxLineNumber, sortTalentsByName)
    {
    }

    protected sealed override string EntryTypeSingular { get; } = "talent";

    protected sealed override string EntryTypePlural { get; } = "talents";

    /// <summary>
    /// Each trait is valued against the whole character, so the character is passed through;
    /// talents with HowMany of zero or below are dropped before formatting.
    /// </summary>
    protected sealed override IEnumerable<string> GetEntries(IReadOnlyCharacterWithNamesTalentsAndTraits<IReadOnlyCharacterCharacteristic, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName> character)
        => character.Traits.Select(t => getTraitEntry(t, character))
            .Concat(character.Talents.Where(t => 0 < t.HowMany).Select(getTalentEntry));

    private static string getTraitEntry(IReadOnlyCharacterTraitWithName trait, IReadOnlyCharacterWithNamesTalentsAndTraits<IReadOnlyCharacterCharacteristic, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName> character)
    {
        StringBuilder nameBuilder = new(trait.Name);
        // The pattern matches only when an int comes back, so a trait with no calculated value
        // shows its bare name; a value of 4 gives "Name (4)".
        if (trait.CalculateValue(character) is int trueValue)
        {
            nameBuilder.Append($" ({trueValue})");
        }
        return nameBuilder.ToString();
    }

    private static string getTalentEntry(IReadOnlyCharacterTalentWithName talent)
    {
        StringBuilder nameBuilder = new(talent.Name);
        // A specialist talent named Name with speciality Spec, held twice, becomes "Name (Spec)
        // x2"; a single copy gets no multiplier suffix.
        if (talent.IsSpecialist)
        {
            nameBuilder.Append($" ({talent.Speciality})");
        }
        if (1 < talent.HowMany)
        {
            nameBuilder.Append($" x{talent.HowMany}");
        }
        return nameBuilder.ToString();
    }
}
