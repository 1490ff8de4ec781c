/*
 * Defines a 300 XP rated elite advance. Applying it starts its rating at 1, sets Agility as the
 * only mandatory aptitude and sets One Healthy Mutant as its power. PowerFilters is sealed and
 * names the power categories linked to this advance. The requirements are Toughness 35 and
 * Strength 35, checked by an EliteAdvanceRequirementsChecker.
 */
using System.Collections.Generic;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.tl;

internal class DoctorMutantAdvance : SelfSavedEliteAdvance
{
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Toughness", "Agility", "Perception", "Fighting", "Mixed"];
    
    public DoctorMutantAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.DoctorMutant, 300, requirementsDataSource)
    {
    }

    public override bool HasRating => true;

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        // The parameter is non-nullable and is read straight away, so callers must pass a set
        // whose EliteAdvanceData is present.
        var data = resultsSet.EliteAdvanceData;
        // Rating and InitialRating are both set to 1, so the advance starts at rating 1.
        data.Rating = 1;
        data.InitialRating = 1;
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Agility)];

        // The powers list is assigned, which replaces any powers already in the set.
        resultsSet.PowersData =
        [
            "One Healthy Mutant"
        ];
        
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // The initializer sets entries on the checker's existing dictionary; both thresholds must
        // be met.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Toughness] = 35,
                [CharacteristicType.Strength] = 35,
            },
        };
        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
    	return @"Instant Changes:
- One Healthy Mutant power and Agility aptitude.
Additionally, A Doctor Mutant character gains access to a special set of talents and mutant powers.

Requirements:
" + GetRequirementsText(requirementsDataSource);
    }

    /// <summary>
    /// The XP cost shown here matches the 300 passed to the base constructor.
    /// </summary>
    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
    	return "300 XP, 35 Toughness, 35 Strength";
    }
}
