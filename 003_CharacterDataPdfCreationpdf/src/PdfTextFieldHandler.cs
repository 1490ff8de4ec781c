/*
 * Base for filling the text boxes of a character's PDF. The constructor takes the character, the
 * changeable-data flag and the warning handler from the configuration. It builds one section
 * manager each for talents and traits, mutations, malignancies, disorders and powers, all sharing
 * that handler. Subclass constructors run after it, so they can use these managers to fill
 * TextFieldDictionary, keyed by PDF field name. HandleField is then called per field and either
 * writes the stored text or passes a box with no entry to the skill checkbox manager.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;
using CharacterDataPdfCreation.exception;
using Spire.Pdf.Fields;
using Spire.Pdf.Widget;

namespace CharacterDataPdfCreation.pdf;

public abstract class PdfTextFieldHandler
{
    private readonly IPdfSkillCheckboxManager _pdfSkillManager;
    protected IReadOnlyCharacterWithNames<ITalentSet, ICreationStep, ICharacterAptitudeWithName, IReadOnlyCharacterCharacteristicWithName, IReadOnlyCharacterSkillWithName, IReadOnlyCharacterTalentWithName, IReadOnlyCharacterTraitWithName, IEliteAdvanceData, IReadOnlyCharacterPowerWithName, ICharacterMutationWithName, ICharacterMalignancyWithName, IDisorder> Character { get; }
    protected PdfTalentAndTraitsManager TalentManager { get; }
    protected PdfMutationManager MutationManager { get; }
    protected PdfMalignancyManager MalignancyManager { get; }
    protected PdfDisorderManager DisorderManager { get; }
    protected PdfPowerManager PowerManager { get; }

    /// <summary>
    /// A field name with no entry is left to the skill manager, while an entry holding an empty
    /// string still overwrites the box's text with that empty string.
    /// </summary>
    protected Dictionary<string, string> TextFieldDictionary { get; } = new();
    protected bool SaveChangeableData { get; }

    protected PdfTextFieldHandler(
        IPdfManagerBaseConfiguration configuration,
        IPdfSkillCheckboxManager pdfSkillManager,
        int maxTalentLineLength,
        int maxTalentLineNumber,
        int maxDisorderLineNumber,
        int maxPowerLineLength,
        int maxPowerLineNumber)
    {
        Character = configuration.Character;
        _pdfSkillManager = pdfSkillManager;
        SaveChangeableData = configuration.SaveChangeableData;

        var warningHandler = configuration.WarningAndErrorHandler;
        TalentManager = new(warningHandler, Character, maxTalentLineLength, maxTalentLineNumber, configuration.SortTalentsByName);
        MutationManager = new(warningHandler, Character);
        MalignancyManager = new(warningHandler, Character);
        DisorderManager = new(warningHandler, Character, maxDisorderLineNumber);
        PowerManager = new(warningHandler, Character, maxPowerLineLength, maxPowerLineNumber);
    }

    public void HandleField(PdfField fieldToHandle)
    {
        // Any other field type raises SpirePdfWidgetException carrying the expected and the actual
        // type, so only text box fields may be routed here.
        PdfTextBoxFieldWidget? textboxToHandle = fieldToHandle as PdfTextBoxFieldWidget
            ?? throw new SpirePdfWidgetException(typeof(PdfTextBoxFieldWidget), fieldToHandle.GetType());

        // A dictionary hit ends the call, so the skill manager only ever sees boxes whose names
        // have no entry.
        if (TextFieldDictionary.TryGetValue(textboxToHandle.Name, out string? value))
        {
            textboxToHandle.Text = value;
            return;
        }

        _pdfSkillManager.TryToHandleSpecialistSkillTextbox(textboxToHandle);
    }

    /// <summary>
    /// Indexes at or past the aptitude count give an empty string: with 8 aptitudes, indexes 8 and
    /// 9 both come back empty.
    /// </summary>
    protected string GetAptitudeName(int aptitudeIndex)
    {
        if (Character.Aptitudes.Count > aptitudeIndex)
        {
            return Character.Aptitudes[aptitudeIndex].Name;
        }
        return string.Empty;
    }
}
