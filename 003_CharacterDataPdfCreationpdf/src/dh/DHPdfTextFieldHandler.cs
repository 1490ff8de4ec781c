/*
 * Fills the text fields of a character sheet PDF form by mapping form field names to strings taken
 * from the character. The constructor writes every entry into the inherited TextFieldDictionary.
 * It uses list managers for the multi-line sections and private helpers for characteristics.
 * Changeable values such as wounds, characteristics, corruption, insanity and psy rating are
 * written only when SaveChangeableData is true. Otherwise they become empty strings, so those
 * fields are cleared rather than skipped.
 */
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;

namespace CharacterDataPdfCreation.pdf.dh;

public class DHPdfTextFieldHandler : PdfTextFieldHandler
{
    /// <summary>
    /// The base constructor runs with fixed numeric arguments before any entry is written, so
    /// Character, the managers and TextFieldDictionary used below are inherited members.
    /// </summary>
    public DHPdfTextFieldHandler( IPdfManagerBaseConfiguration configuration, IPdfSkillCheckboxManager pdfSkillManager ) : base( configuration, pdfSkillManager, 62, 14, 7, 46, 8 )
    {
        TextFieldDictionary[ "Character Name" ] = Character.Name;
        TextFieldDictionary[ "Xp to Spend" ]    = Character.XpToSpend.ToString();
        TextFieldDictionary[ "Xp Spent" ]       = Character.XpSpent.ToString();

        // Wounds are computed from the character rather than read from a stored value, and are
        // blank when changeable data is not saved.
        TextFieldDictionary[ "Wounds Total" ] = SaveChangeableData ? Character.CalculateFullWounds().ToString() : string.Empty;
        TextFieldDictionary[ "Threshold" ]    = Character.Fate.ToString();

        // Aptitude slots are filled by position in the character's aptitude list. The seventh to
        // tenth aptitudes go to the fields numbered 9 to 12, so fields 7 and 8 get no entry here.
        TextFieldDictionary[ "Aptitudes 1" ]  = GetAptitudeName( 0 );
        TextFieldDictionary[ "Aptitudes 2" ]  = GetAptitudeName( 1 );
        TextFieldDictionary[ "Aptitudes 3" ]  = GetAptitudeName( 2 );
        TextFieldDictionary[ "Aptitudes 4" ]  = GetAptitudeName( 3 );
        TextFieldDictionary[ "Aptitudes 5" ]  = GetAptitudeName( 4 );
        TextFieldDictionary[ "Aptitudes 6" ]  = GetAptitudeName( 5 );
        TextFieldDictionary[ "Aptitudes 9" ]  = GetAptitudeName( 6 );
        TextFieldDictionary[ "Aptitudes 10" ] = GetAptitudeName( 7 );
        TextFieldDictionary[ "Aptitudes 11" ] = GetAptitudeName( 8 );
        TextFieldDictionary[ "Aptitudes 12" ] = GetAptitudeName( 9 );

        // Each characteristic fills two one-digit boxes: a value of 42 writes "4" to the first
        // field and "2" to the second.
        TextFieldDictionary[ "Weapon Skill 1" ]   = GetFirstCharacteristicDigit( CharacteristicType.WeaponSkill );
        TextFieldDictionary[ "Weapon Skill 2" ]   = GetSecondCharacteristicDigit( CharacteristicType.WeaponSkill );
        TextFieldDictionary[ "Ballistic Skill 1" ] = GetFirstCharacteristicDigit( CharacteristicType.BallisticSkill );
        TextFieldDictionary[ "Ballistic Skill 2" ] = GetSecondCharacteristicDigit( CharacteristicType.BallisticSkill );
        TextFieldDictionary[ "Strength 1" ]       = GetFirstCharacteristicDigit( CharacteristicType.Strength );
        TextFieldDictionary[ "Strength 2" ]       = GetSecondCharacteristicDigit( CharacteristicType.Strength );
        TextFieldDictionary[ "Toughness 1" ]        = GetFirstCharacteristicDigit( CharacteristicType.Toughness );
        TextFieldDictionary[ "Toughness 2" ]        = GetSecondCharacteristicDigit( CharacteristicType.Toughness );
        TextFieldDictionary[ "Agility 1" ]        = GetFirstCharacteristicDigit( CharacteristicType.Agility );
        TextFieldDictionary[ "Agility 2" ]        = GetSecondCharacteristicDigit( CharacteristicType.Agility );
        TextFieldDictionary[ "Intelligence 1" ]   = GetFirstCharacteristicDigit( CharacteristicType.Intelligence );
        TextFieldDictionary[ "Intelligence 2" ]   = GetSecondCharacteristicDigit( CharacteristicType.Intelligence );
        TextFieldDictionary[ "Perception 1" ]     = GetFirstCharacteristicDigit( CharacteristicType.Perception );
        TextFieldDictionary[ "Perception 2" ]     = GetSecondCharacteristicDigit( CharacteristicType.Perception );
        TextFieldDictionary[ "Willpower 1" ]      = GetFirstCharacteristicDigit( CharacteristicType.Willpower );
        TextFieldDictionary[ "Willpower 2" ]      = GetSecondCharacteristicDigit( CharacteristicType.Willpower );
        TextFieldDictionary[ "Fellowship 1" ]     = GetFirstCharacteristicDigit( CharacteristicType.Fellowship );
        TextFieldDictionary[ "Fellowship 2" ]     = GetSecondCharacteristicDigit( CharacteristicType.Fellowship );
        TextFieldDictionary[ "Infuence 1" ]       = GetFirstCharacteristicDigit( CharacteristicType.Influence );
        TextFieldDictionary[ "Infuence 2" ]       = GetSecondCharacteristicDigit( CharacteristicType.Influence );

        // Corruption and insanity reuse the same tens and units split as the characteristics, so a
        // corruption of 15 gives "1" and "5".
        TextFieldDictionary[ "Corruption 1" ] = SaveChangeableData ? GetFirstDigitFromNumber( Character.Corruption ) : string.Empty;
        TextFieldDictionary[ "Corruption 2" ] = SaveChangeableData ? GetSecondDigitFromNumber( Character.Corruption ) : string.Empty;

        TextFieldDictionary[ "Insanity 1" ]        = SaveChangeableData ? GetFirstDigitFromNumber( Character.Insanity ) : string.Empty;
        TextFieldDictionary[ "Insanity 2" ]        = SaveChangeableData ? GetSecondDigitFromNumber( Character.Insanity ) : string.Empty;
        // If the character has no psy rating advance, the null-conditional chain yields an empty
        // string even when changeable data is saved.
        TextFieldDictionary[ "Psy Rating" ]        = SaveChangeableData ? Character.GetAdvanceByType( EliteAdvanceType.PsyRating )?.Rating.ToString() ?? string.Empty : string.Empty;
        // Multi-line sections ask their manager for one line per index. Mutations and malignancies
        // get three lines, disorders seven, talents fourteen and psychic powers eight.
        TextFieldDictionary[ "Mutations 1" ]       = MutationManager.GetSingleLine( 0 );
        TextFieldDictionary[ "Mutations 2" ]       = MutationManager.GetSingleLine( 1 );
        TextFieldDictionary[ "Mutations 3" ]       = MutationManager.GetSingleLine( 2 );
        TextFieldDictionary[ "Malignances 1" ]     = MalignancyManager.GetSingleLine( 0 );
        TextFieldDictionary[ "Malignances 2" ]     = MalignancyManager.GetSingleLine( 1 );
        TextFieldDictionary[ "Malignances 3" ]     = MalignancyManager.GetSingleLine( 2 );
        TextFieldDictionary[ "Mental Disorders 1" ] = DisorderManager.GetSingleLine( 0 );
        TextFieldDictionary[ "Mental Disorders 2" ] = DisorderManager.GetSingleLine( 1 );
        TextFieldDictionary[ "Mental Disorders 3" ] = DisorderManager.GetSingleLine( 2 );
        TextFieldDictionary[ "Mental Disorders 4" ] = DisorderManager.GetSingleLine( 3 );
        TextFieldDictionary[ "Mental Disorders 5" ] = DisorderManager.GetSingleLine( 4 );
        TextFieldDictionary[ "Mental Disorders 6" ] = DisorderManager.GetSingleLine( 5 );
        TextFieldDictionary[ "Mental Disorders 7" ] = DisorderManager.GetSingleLine( 6 );

        TextFieldDictionary[ "Talents and Traits 1" ]  = TalentManager.GetSingleLine( 0 );
        TextFieldDictionary[ "Talents and Traits 2" ]  = TalentManager.GetSingleLine( 1 );
        TextFieldDictionary[ "Talents and Traits 3" ]  = TalentManager.GetSingleLine( 2 );
        TextFieldDictionary[ "Talents and Traits 4" ]  = TalentManager.GetSingleLine( 3 );
        TextFieldDictionary[ "Talents and Traits 5" ]  = TalentManager.GetSingleLine( 4 );
        TextFieldDictionary[ "Talents and Traits 6" ]  = TalentManager.GetSingleLine( 5 );
        TextFieldDictionary[ "Talents and Traits 7" ]  = TalentManager.GetSingleLine( 6 );
        TextFieldDictionary[ "Talents and Traits 8" ]  = TalentManager.GetSingleLine( 7 );
        TextFieldDictionary[ "Talents and Traits 9" ]  = TalentManager.GetSingleLine( 8 );
        TextFieldDictionary[ "Talents and Traits 10" ] = TalentManager.GetSingleLine( 9 );
        TextFieldDictionary[ "Talents and Traits 11" ] = TalentManager.GetSingleLine( 10 );
        TextFieldDictionary[ "Talents and Traits 12" ] = TalentManager.GetSingleLine( 11 );
        TextFieldDictionary[ "Talents and Traits 13" ] = TalentManager.GetSingleLine( 12 );
        TextFieldDictionary[ "Talents and Traits 14" ] = TalentManager.GetSingleLine( 13 );

        TextFieldDictionary[ "Psychic Powers.0" ] = PowerManager.GetSingleLine( 0 );
        TextFieldDictionary[ "Psychic Powers.1" ] = PowerManager.GetSingleLine( 1 );
        TextFieldDictionary[ "Psychic Powers.2" ] = PowerManager.GetSingleLine( 2 );
        TextFieldDictionary[ "Psychic Powers.3" ] = PowerManager.GetSingleLine( 3 );
        TextFieldDictionary[ "Psychic Powers.4" ] = PowerManager.GetSingleLine( 4 );
        TextFieldDictionary[ "Psychic Powers.5" ] = PowerManager.GetSingleLine( 5 );
        TextFieldDictionary[ "Psychic Powers.6" ] = PowerManager.GetSingleLine( 6 );
        TextFieldDictionary[ "Psychic Powers.7" ] = PowerManager.GetSingleLine( 7 );
    }

    /// <summary>
    /// Returns the tens part of the characteristic's value, or an empty string when changeable data
    /// is not saved. GetSecondCharacteristicDigit does the same for the units part.
    /// </summary>
    private string GetFirstCharacteristicDigit( CharacteristicType type )
    {
        if ( !SaveChangeableData )
        {
            return string.Empty;
        }

        return GetFirstDigitFromNumber( GetCharacteristicValue( type ) );
    }

    private string GetSecondCharacteristicDigit( CharacteristicType type )
    {
        if ( !SaveChangeableData )
        {
            return string.Empty;
        }

        return GetSecondDigitFromNumber( GetCharacteristicValue( type ) );
    }

    /// <summary>
    /// Looks up the characteristic by type. A missing entry counts as 0, so both boxes show "0",
    /// and SingleOrDefault throws if the list holds two entries of that type.
    /// </summary>
    private int GetCharacteristicValue( CharacteristicType type )
    {
        return Character.Characteristics.SingleOrDefault( characteristic => characteristic.Type == type )?.Value ?? 0;
    }

    /// <summary>
    /// Integer division drops the units, so 42 gives "4". Values of 100 or more give more than one
    /// character, such as "10" for 105.
    /// </summary>
    private static string GetFirstDigitFromNumber( int value )
    {
        return ( value / 10 ).ToString();
    }
    
    /// <summary>
    /// Gets the units by subtracting the tens: for 42, 42 - 10 * 4 = 2, the same result as value %
    /// 10.
    /// </summary>
    private static string GetSecondDigitFromNumber( int value )
    {
        return ( value - 10 * ( value / 10 ) ).ToString();
    }
}
