/*
 * Base for speciality advances that can be switched off, and whose application replaces the
 * character's aptitudes. ApplySpecificChoiceChanges asks for old aptitudes to be discarded. It
 * supplies the mandatory aptitudes, which are the subclass's own, plus OmniscientTutelage, plus
 * the forced aptitudes of each training the character took. It also supplies the subclass's choice
 * aptitudes. DeactivableHiddenAdvance adds a two-way talent choice and has no description or
 * requirements text. None of these advances can be bought directly.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.elite.choiceResult;
using CharacterManagementData.logic.training;

namespace CharacterManagementData.logic.elite.ow;

public abstract class DeactivableAdvance : SelfSavedEliteAdvance
{
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Comrade"];
    protected DeactivableAdvance(EliteAdvanceType type, IRequirementsDataSource requirementsDataSource)
        : base(type, 0, requirementsDataSource)
    {
    }

    /// <summary>
    /// Sealed to true for every speciality advance.
    /// </summary>
    protected sealed override bool IsThresholdImportant => true;

    protected abstract List<AptitudeBaseData> ForcedAptitudesAdvanceSpecific { get; }

    /// <summary>
    /// Empty by default, so subclasses that don't override it offer no aptitude choice.
    /// </summary>
    protected virtual List<AptitudeBaseData[]> ChoiceAptitudes => new();
    
    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // Returns null only when no set was passed and the character's advance of this type exists
        // but is inactive. A character without the advance gets null from the ?. access, which is
        // not false, so the method carries on.
        if (resultsSet == null && requirementsDataSource.Character.GetAdvanceByType(Type)?.Active == false) return resultsSet;
        
        resultsSet ??= new EliteAdvanceChoiceResultsSet();

        // Set together with the mandatory list below, so the new aptitudes replace the old ones
        // and are not added on top.
        resultsSet.DiscardOldAptitudes = true;
        resultsSet.MandatoryAptitudesData = GetFullForcedAptitudes(requirementsDataSource);
        resultsSet.ChoiceAptitudesData = ChoiceAptitudes;
        return resultsSet;
    }

    public sealed override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        return false;
    }
    
    private List<AptitudeBaseData> GetFullForcedAptitudes(IRequirementsDataSource requirementsDataSource)
    {
        // At zero XP thresholds no aptitudes are forced at all, not even the advance's own or
        // OmniscientTutelage.
        if (requirementsDataSource.Character.XpThresholds == 0) return new List<AptitudeBaseData>();
        
        // A new factory is built on each call to list all trainings; only the ones the character
        // has are kept below.
        var trainings = new TrainingsFactory().GetSteps();

        var fromTrainings = trainings
            .Where(t => IsCharacterTrainingWithAptitudes(requirementsDataSource, t))
            .SelectMany(t => t.AptitudeManager.ForcedElements);
            
        List<AptitudeBaseData> aptitudes = [];
        
        // Order of the list: the advance's own aptitudes, then OmniscientTutelage, then the
        // training aptitudes.
        aptitudes.AddRange(ForcedAptitudesAdvanceSpecific);
        aptitudes.Add(new AptitudeBaseData(AptitudeType.OmniscientTutelage));
        aptitudes.AddRange(fromTrainings);

        return aptitudes;
    }

    private static bool IsCharacterTrainingWithAptitudes(IRequirementsDataSource requirementsDataSource,
        CommonCreationStepChoicesSet training)
    {
        // A training counts when a creation step of the same name exists on the character and the
        // training's aptitude manager has any elements.
        return requirementsDataSource.Character.CreationSteps.Any(s => s.Name == training.Name) &&
               training.AptitudeManager.AreThereAnyElements();
    }
}

internal abstract class DeactivableHiddenAdvance : DeactivableAdvance
{
    protected DeactivableHiddenAdvance(EliteAdvanceType type, IRequirementsDataSource requirementsDataSource)
        : base(type, requirementsDataSource)
    {
    }

    public sealed override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet? resultsSet)
    {
        // Base returns null for an inactive advance when no set is given; a new set takes its
        // place so the talent choice is always filled.
        var applySpecificChoiceChanges = base.ApplySpecificChoiceChanges(requirementsDataSource, resultsSet);
        resultsSet = applySpecificChoiceChanges ?? new EliteAdvanceChoiceResultsSet();
        
        // Two alternatives: one group of several talents, or a single talent wrapped in a
        // one-element array.
        resultsSet.ChoiceTalentsData = new List<TalentBaseData[]>()
        {
            GetMultipleTalentsOption(),
            new[] { GetSingleTalentOption() }
        };
        
        return resultsSet;
    }

    protected sealed override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        // Hidden advances have no description or requirements text; callers receive null.
        return null;
    }

    public sealed override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return null;
    }

    protected abstract TalentBaseData[] GetMultipleTalentsOption();
    protected abstract TalentBaseData GetSingleTalentOption();
}
