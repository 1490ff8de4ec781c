using System.Collections.Generic;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.tl;

internal class TerminatorAdvance : SelfSavedEliteAdvance
{
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Kill Active", "Kill Passive", "Kill Trigger"];
    
    public TerminatorAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.Terminator, 300, requirementsDataSource)
    {
    }

    public override bool HasRating => true;

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        // The set is used without a null check, so it must be passed in with EliteAdvanceData
        // present.
        var data = resultsSet.EliteAdvanceData;
        // Rating and InitialRating both start at 1.
        data.Rating = 1;
        data.InitialRating = 1;
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Defence)];
        
        // The powers list is assigned, replacing any powers already in the set.
        resultsSet.PowersData =
        [
            "I’m Just Warming Up"
        ];
        
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // Both thresholds go into the checker's existing dictionary, and both must be met.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Perception] = 40,
                [CharacteristicType.BallisticSkill] = 40,
            },
        };
        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
    	return @"Instant Changes:
- I’m Just Warming Up power.
Additionally, A Terminator character gains access to a special set of talents and killer powers.

Requirements:
" + GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
    	return "300 XP, 40 Ballistic Skill, 40 Perception";
    }
}
