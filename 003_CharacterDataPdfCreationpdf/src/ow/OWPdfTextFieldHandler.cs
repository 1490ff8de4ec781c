/*
 * Fills the text boxes of the OW character sheet. Its constructor passes the sheet's line limits
 * to the base, then records a value for every named field in TextFieldDictionary. These cover
 * name, experience, fate, aptitudes, characteristics, corruption, insanity and psychic rating,
 * plus the lines of each listed section. Values that change in play are written only when
 * SaveChangeableData is set; otherwise they are stored as empty strings, so their boxes are
 * written blank.
 */
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.characteristic;
using CharacterData.data.enums;

namespace CharacterDataPdfCreation.pdf.ow;

public class OWPdfTextFieldHandler : PdfTextFieldHandler
{
    public OWPdfTextFieldHandler(IPdfManagerBaseConfiguration configuration, IPdfSkillCheckboxManager pdfSkillManager)
        : base(configuration, pdfSkillManager, 36, 31, 3, 30, 28)
    {
        // The base constructor has already set Character and built the section managers, so they
        // are ready here. Keys must match the PDF field names exactly, because HandleField looks
        // them up by name.
        TextFieldDictionary["Character Name"] = Character.Name;
        // Experience 1 holds the XP still to spend and Experience 2 the XP already spent.
        TextFieldDictionary["Experience 1"] = Character.XpToSpend.ToString();
        TextFieldDictionary["Experience 2"] = Character.XpSpent.ToString();
        // Wounds come from CalculateFullWounds and are blank when changeable data is not saved.
        TextFieldDictionary["Wounds Total"] = SaveChangeableData ? Character.CalculateFullWounds().ToString() : string.Empty;
        TextFieldDictionary["Fate Points Total"] = Character.Fate.ToString();

        // The ten aptitude boxes are numbered from 1 and read aptitudes from index 0, so
        // "Aptitudes 3" shows the third aptitude; boxes beyond the character's aptitudes get an
        // empty string.
        TextFieldDictionary["Aptitudes 1"] = GetAptitudeName(0);
        TextFieldDictionary["Aptitudes 2"] = GetAptitudeName(1);
        TextFieldDictionary["Aptitudes 3"] = GetAptitudeName(2);
        TextFieldDictionary["Aptitudes 4"] = GetAptitudeName(3);
        TextFieldDictionary["Aptitudes 5"] = GetAptitudeName(4);
        TextFieldDictionary["Aptitudes 6"] = GetAptitudeName(5);
        TextFieldDictionary["Aptitudes 7"] = GetAptitudeName(6);
        TextFieldDictionary["Aptitudes 8"] = GetAptitudeName(7);
        TextFieldDictionary["Aptitudes 9"] = GetAptitudeName(8);
        TextFieldDictionary["Aptitudes 10"] = GetAptitudeName(9);

        // Each characteristic box holds that characteristic's Value, or an empty string when
        // changeable data is not saved.
        TextFieldDictionary["Weapon Skill"] = GetCharacteristicValue(CharacteristicType.Weapon);
        TextFieldDictionary["Ballistic Skill"] = GetCharacteristicValue(CharacteristicType.Ballistic);
        TextFieldDictionary["Strength"] = GetCharacteristicValue(CharacteristicType.Strength);
        TextFieldDictionary["Toughness"] = GetCharacteristicValue(CharacteristicType.Toughness);
        TextFieldDictionary["Agility"] = GetCharacteristicValue(CharacteristicType.Agility);
        TextFieldDictionary["Intelligence"] = GetCharacteristicValue(CharacteristicType.Intelligence);
        TextFieldDictionary["Perception"] = GetCharacteristicValue(CharacteristicType.Perception);
        TextFieldDictionary["Willpower"] = GetCharacteristicValue(CharacteristicType.Willpower);
        TextFieldDictionary["Fellowship"] = GetCharacteristicValue(CharacteristicType.Fellowship);

        TextFieldDictionary["Corruption Points"] = SaveChangeableData ? Character.Corruption.ToString() : string.Empty;
        TextFieldDictionary["Insanity Points"] = SaveChangeableData ? Character.Insanity.ToString() : string.Empty;
        // The ?. and ?? turn a missing rating advance into an empty string, so this box is blank
        // either without changeable data or without such an advance.
        TextFieldDictionary["Psychic Rating"] = SaveChangeableData ? Character.GetAdvanceByType(EliteAdvanceType.Rating)?.Rating.ToString() ?? string.Empty : string.Empty;

        // Mutations, malignancies and disorders each get three boxes, with box n taking line n
        // minus 1 from that section's manager.
        TextFieldDictionary["Mutations 1"] = MutationManager.GetSingleLine(0);
        TextFieldDictionary["Mutations 2"] = MutationManager.GetSingleLine(1);
        TextFieldDictionary["Mutations 3"] = MutationManager.GetSingleLine(2);

        TextFieldDictionary["Malignancies 1"] = MalignancyManager.GetSingleLine(0);
        TextFieldDictionary["Malignancies 2"] = MalignancyManager.GetSingleLine(1);
        TextFieldDictionary["Malignancies 3"] = MalignancyManager.GetSingleLine(2);

        // The three disorder boxes match the three lines the disorder manager was given.
        TextFieldDictionary["Mental Disorders 1"] = DisorderManager.GetSingleLine(0);
        TextFieldDictionary["Mental Disorders 2"] = DisorderManager.GetSingleLine(1);
        TextFieldDictionary["Mental Disorders 3"] = DisorderManager.GetSingleLine(2);

        // The 31 talent and trait boxes match the 31 lines the talent manager was given, with box
        // n taking line n minus 1.
        TextFieldDictionary["Talents and Traits 1"] = TalentManager.GetSingleLine(0);
        TextFieldDictionary["Talents and Traits 2"] = TalentManager.GetSingleLine(1);
        TextFieldDictionary["Talents and Traits 3"] = TalentManager.GetSingleLine(2);
        TextFieldDictionary["Talents and Traits 4"] = TalentManager.GetSingleLine(3);
        TextFieldDictionary["Talents and Traits 5"] = TalentManager.GetSingleLine(4);
        TextFieldDictionary["Talents and Traits 6"] = TalentManager.GetSingleLine(5);
        TextFieldDictionary["Talents and Traits 7"] = TalentManager.GetSingleLine(6);
        TextFieldDictionary["Talents and Traits 8"] = TalentManager.GetSingleLine(7);
        TextFieldDictionary["Talents and Traits 9"] = TalentManager.GetSingleLine(8);
        TextFieldDictionary["Talents and Traits 10"] = TalentManager.GetSingleLine(9);
        TextFieldDictionary["Talents and Traits 11"] = TalentManager.GetSingleLine(10);
        TextFieldDictionary["Talents and Traits 12"] = TalentManager.GetSingleLine(11);
        TextFieldDictionary["Talents and Traits 13"] = TalentManager.GetSingleLine(12);
        TextFieldDictionary["Talents and Traits 14"] = TalentManager.GetSingleLine(13);
        TextFieldDictionary["Talents and Traits 15"] = TalentManager.GetSingleLine(14);
        TextFieldDictionary["Talents and Traits 16"] = TalentManager.GetSingleLine(15);
        TextFieldDictionary["Talents and Traits 17"] = TalentManager.GetSingleLine(16);
        TextFieldDictionary["Talents and Traits 18"] = TalentManager.GetSingleLine(17);
        TextFieldDictionary["Talents and Traits 19"] = TalentManager.GetSingleLine(18);
        TextFieldDictionary["Talents and Traits 20"] = TalentManager.GetSingleLine(19);
        TextFieldDictionary["Talents and Traits 21"] = TalentManager.GetSingleLine(20);
        TextFieldDictionary["Talents and Traits 22"] = TalentManager.GetSingleLine(21);
        TextFieldDictionary["Talents and Traits 23"] = TalentManager.GetSingleLine(22);
        TextFieldDictionary["Talents and Traits 24"] = TalentManager.GetSingleLine(23);
        TextFieldDictionary["Talents and Traits 25"] = TalentManager.GetSingleLine(24);
        TextFieldDictionary["Talents and Traits 26"] = TalentManager.GetSingleLine(25);
        TextFieldDictionary["Talents and Traits 27"] = TalentManager.GetSingleLine(26);
        TextFieldDictionary["Talents and Traits 28"] = TalentManager.GetSingleLine(27);
        TextFieldDictionary["Talents and Traits 29"] = TalentManager.GetSingleLine(28);
        TextFieldDictionary["Talents and Traits 30"] = TalentManager.GetSingleLine(29);
        TextFieldDictionary["Talents and Traits 31"] = TalentManager.GetSingleLine(30);

        TextFieldDictionary["Psy Rating 1"] = PowerManager.GetSingleLine(0);
        TextFieldDictionary["Psy Rating 2"] = PowerManager.GetSingleLine(1);
        TextFieldDictionary["Psy Rating 3"] = PowerManager.GetSingleLine(2);
        TextFieldDictionary["Psy Rating 4"] = PowerManager.GetSingleLine(3);
        TextFieldDictionary["Psy Rating 5"] = PowerManager.GetSingleLine(4);
        TextFieldDictionary["Psy Rating 6"] = PowerManager.GetSingleLine(5);
        TextFieldDictionary["Psy Rating 7"] = PowerManager.GetSingleLine(6);
        TextFieldDictionary["Psy Rating 8"] = PowerManager.GetSingleLine(7);
        TextFieldDictionary["Psy Rating 9"] = PowerManager.GetSingleLine(8);
        TextFieldDictionary["Psy Rating 10"] = PowerManager.GetSingleLine(9);
        TextFieldDictionary["Psy Rating 11"] = PowerManager.GetSingleLine(10);
    }

    /// <summary>
    /// Shared by all nine characteristic boxes; the flag is checked first, so no characteristic is
    /// looked up when changeable data is not saved.
    /// </summary>
    private string GetCharacteristicValue(CharacteristicType correspondingType)
    {
        if (!SaveChangeableData)
        {
            return string.Empty;
        }
        return Character.GetCharacteristicByType(correspondingType).Value.ToString();
    }
}
