/*
 * Matches the sheet's skill fields to the character's trained skills, then sets checkboxes and
 * speciality text. PrepareSkillsToCheck must run first. It puts ranked skills either in a standard
 * list or in per-skill specialist sets with fixed limits, and reports sets that are over their
 * limit. UpdateSpecialistSkillSetsWithUserChoices can later narrow sets to the chosen
 * specialities. The TryToHandle methods split a field name at its last space into a skill name and
 * a number. They return true when the field belongs to a stored skill or set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.skill;
using CharacterData.data.enums;
using CharacterDataPdfCreation.pdf.handlers;
using Spire.Pdf.Fields;
using Spire.Pdf.Widget;

namespace CharacterDataPdfCreation.pdf;

public sealed class PdfSkillManager: IPdfSkillCheckboxManager
{
    private const char MainFieldNameSeparator   = ' ';
    private const char SpecialistFieldNumberSeparator = '.';
    
    private readonly Dictionary< string, SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName > > _specialistSkillSets;
    private readonly List< IReadOnlyCharacterSkillWithName >                                              _standardSkills;
    private readonly IWarningAndErrorHandler                                                              _errorHandler;

    public PdfSkillManager( IWarningAndErrorHandler warningHandler )
    {
        // Only these five specialist skills are kept; each number is the limit that the set's
        // ExceedsLimit is judged against.
        _specialistSkillSets = new Dictionary< string, SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName > >
        {
            [ StandaloneSkill.SkillDictionary[SkillType.CommonLore] ] = new( SkillType.CommonLore, 4 ),
            [ StandaloneSkill.SkillDictionary[SkillType.Language] ]   = new( SkillType.Language, 4 ),
            [ StandaloneSkill.SkillDictionary[SkillType.Profession] ] = new( SkillType.Profession, 2 ),
            [ StandaloneSkill.SkillDictionary[SkillType.Trade] ]      = new( SkillType.Trade, 5 ),
            [ StandaloneSkill.SkillDictionary[SkillType.KnowledgeSkill] ]      = new( SkillType.KnowledgeSkill, 3 ),
        };
        _errorHandler = warningHandler;
        _standardSkills = [];
    }

    public void PrepareSkillsToCheck( IReadOnlyList< IReadOnlyCharacterSkillWithName > skills )
    {
        foreach ( IReadOnlyCharacterSkillWithName skill in skills )
        {
            // Rank 0 skills are not stored, so this manager does not claim their checkboxes.
            if ( skill.Rank == 0 )
                continue;
            if ( skill.IsSpecialist && !_specialistSkillSets.ContainsKey( skill.Name ) )
                continue; // the sheet has no place for it

            if ( skill.IsSpecialist )
                _specialistSkillSets[ skill.Name ].AddSkill( skill );
            else
                _standardSkills.Add( skill );
        }

        // Sets are checked only after all skills are sorted, so each set is judged on its full
        // content.
        foreach ( var set in _specialistSkillSets.Values )
        {
            if ( set.ExceedsLimit )
                HandleExceededSpecialistSkillsLimits( set );
        }
    }
    
    public void UpdateSpecialistSkillSetsWithUserChoices(
        IReadOnlyList< SpecialistSkillsPdfSet< string > > selectedSpecialistSkillSets )
    {
        foreach ( var specialitiesSet in selectedSpecialistSkillSets )
        {
            // SkillName must be one of the dictionary keys, or the indexer throws
            // KeyNotFoundException.
            var oldSet = _specialistSkillSets[ specialitiesSet.SkillName ];
            _errorHandler.RemoveSkillSetExceedingLimit( oldSet );

            var updatedSet = new SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName >(
                oldSet.Type,
                oldSet.Limit
            );
            // Keeps only the chosen specialities, in their original order: choosing A and C from
            // A, B, C leaves A and C in slots 1 and 2. Sets not sent are unchanged.
            updatedSet.AddSkills(
                oldSet.Skills.Where(
                    s => specialitiesSet.Skills.Contains( s.Speciality )
                )
            );
            _specialistSkillSets[ specialitiesSet.SkillName ] = updatedSet;

            if ( updatedSet.ExceedsLimit )
                HandleExceededSpecialistSkillsLimits( updatedSet );
        }
    }

    public bool TryToHandleStandardSkillCheckbox( PdfCheckBoxWidgetFieldWidget checkboxFieldToCheck )
    {
        var  checkedSkill = _standardSkills.Find(
            skill => skill.Name == GetSkillNameFromCheckbox( checkboxFieldToCheck )
        );
        if ( checkedSkill is null )
            return false;

        // A field named "<skill> 3" is checked when that skill's rank is at least 3; the text
        // after the last space must be an integer, or int.Parse throws.
        checkboxFieldToCheck.Checked = int.Parse( GetSkillNumberFromCheckbox( checkboxFieldToCheck ) ) <=
                                       checkedSkill.Rank;
        return true;
    }

    public bool TryToHandleSpecialistSkillCheckbox( PdfCheckBoxWidgetFieldWidget checkboxFieldToCheck )
    {
        string skillName = GetSkillNameFromCheckbox( checkboxFieldToCheck );
        if ( !_specialistSkillSets.TryGetValue(
                skillName,
                out var specialistSkillSet
            ) )
        {
            return false;
        }

        // Specialist box names hold a slot and a level, as in "<skill> 2.3": the skill at index 1
        // of the set, checked when its rank is at least 3.
        string[] splitFieldName = GetSkillNumberFromCheckbox( checkboxFieldToCheck )
            .Split( SpecialistFieldNumberSeparator );
        int      specialistIndex = int.Parse( splitFieldName[ 0 ] ) - 1; // Indexes are humans numbers - 1
        var      skills          = specialistSkillSet.Skills;

        // An empty slot still returns true, so the field is not passed on to the characteristic
        // handlers and keeps its template state.
        if ( specialistIndex < 0 || specialistIndex >= skills.Count )
            return true;

        int checkboxMaxNumber = int.Parse( splitFieldName[ 1 ] );
        checkboxFieldToCheck.Checked = checkboxMaxNumber <= skills[ specialistIndex ].Rank;
        return true;
    }

    public bool TryToHandleSpecialistSkillTextbox( PdfTextBoxFieldWidget textBoxFieldToCheck )
    {
        // A name with no space cannot name a specialist slot, so it is declined here.
        int indexOfLastSeparator = textBoxFieldToCheck.Name.LastIndexOf( MainFieldNameSeparator );
        if ( indexOfLastSeparator < 0 )
            return false;
        
        string textBoxName = textBoxFieldToCheck.Name.Remove( indexOfLastSeparator );
        
        if ( !_specialistSkillSets.TryGetValue(
                textBoxName,
                out var specialistSkillSet
            ) )
        {
            return false;
        }

        // Only the slot number before any '.' is used: "<skill> 2" gets the speciality of the
        // skill at index 1.
        int specialistIndex = int.Parse( GetSkillNumberFromCheckbox( textBoxFieldToCheck )
                                                .Split( SpecialistFieldNumberSeparator )[ 0 ] ) - 1;
        var skills = specialistSkillSet.Skills;
        if ( specialistIndex < 0 || specialistIndex >= skills.Count )
            return true;

        var skill = skills[ specialistIndex ];
        textBoxFieldToCheck.Text = skill.Speciality;
        return true;
    }

    private void HandleExceededSpecialistSkillsLimits(
        SpecialistSkillsPdfSet< IReadOnlyCharacterSkillWithName > skillSet )
    {
        // When warnings are omitted nothing is recorded, which also lets CharacterPdfManager save
        // despite over-limit sets.
        if ( _errorHandler.OmitWarnings )
            return;
        
        _errorHandler.AddSkillSetExceedingLimit( skillSet );
    }

    /// <summary>
    /// Returns the text before the last space; a name with no space makes Remove(-1) throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static string GetSkillNameFromCheckbox( PdfField fieldToCheck )
    {
        int indexOfLastSeparator = fieldToCheck.Name.LastIndexOf( MainFieldNameSeparator );
        return fieldToCheck.Name.Remove( indexOfLastSeparator );
    }

    private static string GetSkillNumberFromCheckbox( PdfField fieldToCheck )
    {
        // Returns the text after the last space, or the whole name when there is no space.
        return fieldToCheck
              .Name.Split( MainFieldNameSeparator ).Last();
    }
}
