/*
 * Picks a PDF manager for a character by its creation type and wraps it in a
 * CharacterPdfGuiManager. Creation types in the fixed list get an OWPdfManager, and any other type
 * gets a DHPdfManager.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.character.interfaces;
using CharacterData.logic.talentSet;
using CharacterDataPdfCreationGui.pdf;
using CharacterDataPdfCreation.pdf;
using WH40kCharacterManager.pdf.dh;
using WH40kCharacterManager.pdf.ow;

namespace WH40kCharacterManager.pdf;

public static class PdfManagerFactory
{
    private static readonly IReadOnlyList<string> CreationTypesForOWManager = new List<string>
    {
        "OWDefault",
        "OWObrivel"
    };

    public static CharacterPdfGuiManager GetInstance(IPdfManagerBaseConfiguration configuration)
    {
        var resultWithErrorHandling = CreatePdfManager(configuration);

        return new CharacterPdfGuiManager(resultWithErrorHandling);
    }

    private static CharacterPdfManager CreatePdfManager(IPdfManagerBaseConfiguration configuration)
    {
        var character = configuration.Character;
        // Contains matches strings exactly and case-sensitively, so "owdefault" or a null creation
        // type goes to the DH manager.
        var isOnlyWarType = CreationTypesForOWManager.Contains(character.CreationType);

        return isOnlyWarType
            ? new OWPdfManager(configuration)
            : new DHPdfManager(configuration);
    }
}
