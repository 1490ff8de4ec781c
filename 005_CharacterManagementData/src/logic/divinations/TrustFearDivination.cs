/*
 * Describes a divination that raises PER by 5 and gives the character a Phobia disorder. The PER
 * change is a forced modifier. The disorder is constrained through
 * BuildRestrictionsForDisorderToChoose, and this is the only divination here that overrides that
 * hook.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;

namespace CharacterManagementData.logic.divinations;

public sealed class TrustFearDivination : DivinationBuilderBase
{
    protected override AlternativeCharacteristicModifier<SkillBaseData> BuildAlternativeCharacteristicModifierForSkill() { return null; }
    protected override AlternativeCharacteristicModifier<TalentBaseData> BuildAlternativeCharacteristicModifierForTalent() { return null; }
    protected override IEnumerable<CharacteristicModifierData[]> BuildChoiceCharacteristicModifiers() { return null; }

    protected override IEnumerable<CharacteristicModifierData> BuildForcedCharacteristicModifiers()
    {
        yield return new CharacteristicModifierData(CharacteristicType.PER, 5);
    }

    /// <summary>
    /// After C# unescapes the backslashes, the pattern reads ^Phobia \([a-zA-Z ]+\)$. Read as a
    /// regular expression, it requires the whole name to be Phobia, a space, and parentheses
    /// holding only letters and spaces. "Phobia (Dark Places)" matches, while "Phobia
    /// (Xeno-forms)", "Phobia ()" and a bare "Phobia" do not. The second argument is a prompt
    /// describing the expected form.
    /// </summary>
    protected override DisorderRestrictions BuildRestrictionsForDisorderToChoose() { return new DisorderRestrictions("^Phobia \\([a-zA-Z ]+\\)$", "Phobia (provide source of fear)"); }
    protected override string GetDescription() { return "Increase this character’s Perception by 5. He also gains the Phobia Mental Disorder."; }
    protected override string GetName() { return "Trust in your fear."; }
}
