/*
 * Defines a 300 XP rated elite advance. Applying it starts the rating at 1 and replaces the set's
 * aptitude and skill lists with Leadership and Command. PowerFilters is sealed and lists the order
 * and training categories tied to it. The only requirement is Fellowship 40.
 */
using System.Collections.Generic;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.tl;

internal class GangLeaderAdvance : SelfSavedEliteAdvance
{
    public sealed override IReadOnlyList<string> PowerFilters { get; } =
        ["Passive Training", "Basic Order", "Veteran Order", "Sweeping Order"];

    public GangLeaderAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.GangLeader, 300, requirementsDataSource)
    {
    }

    public override bool HasRating => true;

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        // The set must not be null and must carry EliteAdvanceData, because it is used at once
        // with no null handling.
        var data = resultsSet.EliteAdvanceData;
        // Rating and InitialRating both start at 1.
        data.Rating = 1;
        data.InitialRating = 1;
        
        resultsSet.MandatoryAptitudesData = [new AptitudeBaseData(AptitudeType.Leadership)];
        // The skills list is assigned, so any skills already in the set are replaced, not added
        // to.
        resultsSet.MandatorySkillsData =
        [
            CreateSkillData(SkillType.Command),
        ];
        
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // Only Fellowship is tested; the initializer sets it on the checker's existing dictionary.
        var checker = new EliteAdvanceRequirementsChecker(requirementsDataSource)
        {
            CharacteristicRequirements =
            {
                [CharacteristicType.Fellowship] = 40,
            },
        };
        return checker.Check();
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
    	// The description says Command is gained at rank 1, which is the level CreateSkillData is
    	// given no rank for.
    	return 
@"Instant Changes:
- Gains the Command skill at Rank 1.
Additionally, A Gang Leader character gains access to a special set of talents and leader powers.

Requirements:
" + GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
    	return "300 XP, 40 Fellowship";
    }
}
