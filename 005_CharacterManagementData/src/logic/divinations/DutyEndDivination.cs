/*
 * Describes the Fatigue divination by name and text only, and every modifier builder returns null.
 * Unlike the other divinations it is not sealed, so a subclass could override its members.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public class DutyEndDivination: DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill() => null;

    protected override AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent() => null;

    protected override IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers() => null;

    protected override IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers() => null;

    /// <summary>
    /// The Fatigue reduction is a play-time rule held only in this text. For example, 3 Fatigue
    /// becomes 2, and 1 becomes 0 because of the floor.
    /// </summary>
    protected override string GetDescription() => @"The first time this character would suffer Fatigue each session, he suffers that amount of Fatigue minus 1 (to a minimum of 0) instead.";

    protected override string GetName() => @"Only in death does duty end.";
}
