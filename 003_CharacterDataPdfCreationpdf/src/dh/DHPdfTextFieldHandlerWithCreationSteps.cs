/*
 * Extends the DH text field handler with fields for the character's creation choices, each filled
 * with the name of the step chosen for a creation stage. Stages that depend on the character's
 * creation type are resolved through CreationStep helpers. The background, role and motivation
 * fields each try one stage first and fall back to a second stage when the first yields an empty
 * string.
 */
using CharacterData.data.dto.creationStep;
using CharacterData.data.enums;

namespace CharacterDataPdfCreation.pdf.dh;

public sealed class DHPdfTextFieldHandlerWithCreationSteps : DHPdfTextFieldHandler
{
    public DHPdfTextFieldHandlerWithCreationSteps( IPdfManagerBaseConfiguration configuration, IPdfSkillCheckboxManager pdfSkillManager ) : base( configuration, pdfSkillManager )
    {
        string characterDataType = Character.CreationType;

        TextFieldDictionary[ "Home World" ] = GetCreationStepData( CreationStep.GetHomeworldTypeForCreationType( characterDataType ) );

        string backgroundFieldContent = GetCreationStepData( CreationStep.GetBackgroundTypeForCreationType( characterDataType ) );

        if ( string.IsNullOrEmpty( backgroundFieldContent ) )
        {
            backgroundFieldContent = GetCreationStepData( CreationStep.GetBirthrightTypeForCreationType( characterDataType ) );
        }

        TextFieldDictionary[ "Background" ] = backgroundFieldContent;

        string roleFieldContent = GetCreationStepData( CreationStage.Role );

        if ( string.IsNullOrEmpty( roleFieldContent ) )
        {
            roleFieldContent = GetCreationStepData( CreationStage.Ambition );
        }

        TextFieldDictionary[ "Role" ] = roleFieldContent;

        string motivationFieldContent = GetCreationStepData( CreationStage.Drive );

        if ( string.IsNullOrEmpty( motivationFieldContent ) )
        {
            motivationFieldContent = GetCreationStepData( CreationStep.GetMotivationTypeForCreationType( characterDataType ) );
        }

        TextFieldDictionary[ "Divination" ] = motivationFieldContent;
    }

    /// <summary>
    /// Returns the step name for the stage, or an empty string if the character has no step for it;
    /// that empty string is what triggers the fallbacks.
    /// </summary>
    private string GetCreationStepData( CreationStage stageType )
    {
        return Character.GetStepByStage( stageType )?.Name ?? string.Empty;
    }
}
