/*
 * Advance that can be bought once the next XP milestone is reached, with no other requirement.
 * Applying it asks for the XP threshold count to be bumped and offers as choices the
 * characteristics that the characteristic adapter says can receive an elite bonus.
 */
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterManagementData.logic.elite.choiceResult;

namespace CharacterManagementData.logic.elite.ow;

public sealed class SpecialityDedicationAdvance : EliteAdvance
{
    public SpecialityDedicationAdvance(IRequirementsDataSource requirementsDataSource)
        : base(EliteAdvanceType.SpecialityDedication, 0, requirementsDataSource)
    {
    }

    public override EliteAdvanceChoiceResultsSet ApplyChoiceChanges(IRequirementsDataSource requirementsDataSource)
    {
        return new EliteAdvanceChoiceResultsSet
        {
            BumpXpThresholds = true,
            ChoiceCharacteristicsData = requirementsDataSource.CharacteristicAdapter
                .GetCharacteristicIdsThatCanReceiveEliteBonus()
        };
    }

    public override bool CheckRequirementsWithoutXp(IRequirementsDataSource requirementsDataSource)
    {
        var character = requirementsDataSource.Character;
        // With an XpThreshold of 1000 and XpThresholds at 0, this is true once 1000 XP is spent;
        // ChangeSpecialityAdvance uses the same formula.
        return character.XpSpent >= (character.XpThresholds + 1) * XpThreshold;
    }

    protected override string GetDescription(IRequirementsDataSource requirementsDataSource)
    {
        return $@"You dedicate yourself to your current Speciality.
You gain a permanent +5 to any Characteristic with which you share an Aptitude.
Requirements:

{GetRequirementsText(requirementsDataSource)}";
    }

    public override string GetRequirementsText(IRequirementsDataSource requirementsDataSource)
    {
        return $"Reached new {XpThreshold} XP milestone";
    }
}
