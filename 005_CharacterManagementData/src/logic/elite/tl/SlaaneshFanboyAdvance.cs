/*
 * Defines a 300 XP elite advance without a rating. It requires Corruption of 15 or more. When
 * applied, it replaces the skill and power lists with Psyniscience and Mask of Flesh and appends a
 * +10 Fellowship and a -10 Willpower modifier. It also names Psyker as the elite advance it
 * triggers.
 */
using System.Collections.Generic;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.tl;

internal class SlaaneshFanboyAdvance : SelfSavedEliteAdvance
{
    public sealed override IReadOnlyList<string> PowerFilters { get; } = ["Slaanesh"];
    
    public SlaaneshFanboyAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.SlaaneshFanboy, 300, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplySpecificChoiceChanges(
        IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet)
    {
        // A null set is replaced by a new one, even though the parameter is declared non-nullable.
        resultsSet ??= new EliteAdvanceChoiceResultsSet();
        
        resultsSet.MandatorySkillsData =
        [
            CreateSkillData(SkillType.Psyniscience)
        ];
        
        resultsSet.PowersData =
        [
            "Mask of Flesh",
        ];
        
        // The modifiers are appended, so modifiers already in the set are kept.
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Fellowship, 10));
        // A negative value lowers the characteristic, here Willpower by 10.
        resultsSet.MandatoryCharacteristicsModifiers.Add(new CharacteristicModifierData(CharacteristicType.Willpower, -10));

        // Records Psyker as the elite advance this one brings along; the description lists it as
        // gained.
        resultsSet.TriggeredEliteAdvance = EliteAdvanceType.Psyker;
        
        return resultsSet;
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        // The cast throws InvalidCastException if the character type does not expose readable
        // corruption.
        var curroption = ((ICharacterWithReadableCorruption)requirementsDataSource.Character).Corruption;
        // The boundary is inclusive: 15 passes and 14 fails.
        return curroption >= 15;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
    	return "Instant Changes:\r\n- Gains the Psyniscience skill at Rank 1.\r\n- Gains the Psyker elite advance.\r\n- Gains the Mask of Flesh psychic power.\r\n- Apply +10 Fellowship and -10 Strength.\r\nAdditionally, A Slaanesh Fanboy character gains access to a special set of talents and psychic powers.\r\n\r\nRequirements:\r\n" + GetRequirementsText(requirementsDataSource);
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
    	return "300 XP, 15 Corruption";
    }
}
